/*
 * Contract for listing the family options; the call takes no user id.
 */
using TorroNo.Requests;
using TorroNo.Models;
using TorroNo.Responses;

namespace TorroNo.Interfaces
{
    public interface IFamilyService
    {
        Task<GetResponse>GetFamily();
    }
}
