/*
 * Contract for reading and setting a user's training choice, with the user id first in the setter.
 */
using TorroNo.Requests;
using TorroNo.Models;
using TorroNo.Responses;

namespace TorroNo.Interfaces
{
    public interface ITrainingService
    {
         Task<GetResponse> GetTraining(int userId);
        Task<PutResponse> PutTraining(int userId, int trainingId);
    }
}
