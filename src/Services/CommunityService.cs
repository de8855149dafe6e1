/*
 * Lists the username of every stored user, of any account type, as the Data of a successful
 * GetResponse. No filtering or ordering is applied.
 */
using Microsoft.EntityFrameworkCore;
using TorroNo.Data;
using TorroNo.Interfaces;
using TorroNo.Responses;

namespace TorroNo.Services
{
    public class CommunityService : ICommunityService
    {
        private readonly DataContext _context;

        public CommunityService(DataContext context)
        {
            _context = context;
        }

        public async Task<GetResponse> GetCommunity() =>
            new GetResponse { Success = true, Data = await _context.FenmebexUsers.Select(i => i.Username).ToListAsync() };
    }
}
