/*
 * Keeps each user's appliance rows. One method lists them, PostUserAppliances stores a row exactly
 * as given, and PutAppliance adds an appliance kind with quantity 1 unless the user already holds
 * it.
 */
using Microsoft.EntityFrameworkCore;
using TorroNo.Data;
using TorroNo.Interfaces;
using TorroNo.Models;
using TorroNo.Responses;

namespace TorroNo.Services
{
    public class UserAppliancesService : IUserAppliancesService
    {
        private readonly DataContext _context;

        public UserAppliancesService(DataContext context)
        {
            _context = context;
        }

        public async Task<GetAppliancesResponse> GetUserAppliances(int userId) => new GetAppliancesResponse
        {
            Appliances = await _context.UserAppliances.Where(a => a.UserId == userId).ToListAsync()
        };

        /// <summary>
        /// The caller must set UserId; no duplicate check happens here.
        /// </summary>
        public async Task<PostUserAppliancesResponse> PostUserAppliances(UserAppliance userAppliance)
        {
            _context.UserAppliances.Add(userAppliance);
            await _context.SaveChangesAsync();
            return new PostUserAppliancesResponse { Success = true };
        }

        public async Task<PutResponse> PutAppliance(int appId, int userId)
        {
            // Example: with appliance 4 held at quantity 3, putting 4 returns Success false and
            // keeps 3. Putting 5 adds a row with quantity 1 and a null ApplianceType.
            if (await _context.UserAppliances.AnyAsync(a => a.UserId == userId && a.ApplianceID == appId))
            {
                return new PutResponse { Message = "Appliance is already the user's" };
            }

            await PostUserAppliances(new UserAppliance { UserId = userId, ApplianceID = appId, Quantity = 1 });
            return new PutResponse { Success = true };
        }
    }
}
