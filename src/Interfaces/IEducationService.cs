/*
 * Contract for reading and setting a user's education choice; the setter takes the user id first.
 */
using TorroNo.Requests;
using TorroNo.Models;
using TorroNo.Responses;

namespace TorroNo.Interfaces
{
    public interface IEducationService
    {
        Task<GetResponse>GetEducation(int userId);
        Task<PutResponse> PutEducation(int userId, int educationId);
    }
}
