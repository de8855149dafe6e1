/*
 * Reads and writes four per-user choice fields on the user row. Each public method hands a
 * selector or a setter to the shared Get or Put helper, and the helper loads the user by primary
 * key. One class serves four interfaces, and Program registers it once for each.
 */
using TorroNo.Data;
using TorroNo.Interfaces;
using TorroNo.Models;
using TorroNo.Responses;

namespace TorroNo.Services
{
    public class UserChoiceService : IEducationService, ITrainingService, IEMobilityInterface, IWalletService
    {
        private readonly DataContext _context;

        public UserChoiceService(DataContext context)
        {
            _context = context;
        }

        public Task<GetResponse> GetEducation(int userId) => Get(userId, u => u.EducationId);
        public Task<PutResponse> PutEducation(int userId, int educationId) => Put(userId, u => u.EducationId = educationId);
        public Task<GetResponse> GetTraining(int userId) => Get(userId, u => u.TrainingId);
        public Task<PutResponse> PutTraining(int userId, int trainingId) => Put(userId, u => u.TrainingId = trainingId);
        public Task<GetResponse> GetUserEMobility(int userId) => Get(userId, u => u.EMobilityId);
        /// <summary>
        /// Parameters come choice first and user second, unlike the other Put methods.
        /// </summary>
        public Task<PutResponse> PutEMobility(int eMobilityId, int userId) => Put(userId, u => u.EMobilityId = eMobilityId);
        public Task<GetResponse> GetWallet(int userId) => Get(userId, u => u.Wallet);
        public Task<PutResponse> PutWallet(int userId, string attr) => Put(userId, u => u.Wallet = attr);

        /// <summary>
        /// Expects userId to name an existing user. The selected value is boxed into Data, so an
        /// unset choice yields null.
        /// </summary>
        private async Task<GetResponse> Get(int userId, Func<FenmebexUser, object> choice) =>
            new GetResponse { Success = true, Data = choice(await _context.FenmebexUsers.FindAsync(userId)) };

        /// <summary>
        /// FindAsync returns a tracked entity, so the setter's change is what SaveChangesAsync
        /// writes.
        /// </summary>
        private async Task<PutResponse> Put(int userId, Action<FenmebexUser> choose)
        {
            choose(await _context.FenmebexUsers.FindAsync(userId));
            await _context.SaveChangesAsync();
            return new PutResponse { Success = true };
        }
    }
}
