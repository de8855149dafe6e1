/*
 * Contract for listing the house options; like the family list, it takes no arguments.
 */
using TorroNo.Requests;
using TorroNo.Models;
using TorroNo.Responses;

namespace TorroNo.Interfaces
{
    public interface IHouseService
    {
        Task<GetResponse>GetHouse();
    }
}
