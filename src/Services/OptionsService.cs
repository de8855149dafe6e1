/*
 * Serves the seeded Family and House lookups, each as the full entity list in a successful
 * GetResponse's Data. One class backs both IFamilyService and IHouseService, and Program registers
 * it once per interface.
 */
using Microsoft.EntityFrameworkCore;
using TorroNo.Data;
using TorroNo.Interfaces;
using TorroNo.Responses;

namespace TorroNo.Services
{
    public class OptionsService : IFamilyService, IHouseService
    {
        private readonly DataContext _context;

        public OptionsService(DataContext context)
        {
            _context = context;
        }

        public async Task<GetResponse> GetFamily() =>
            new GetResponse { Success = true, Data = await _context.Families.ToListAsync() };

        public async Task<GetResponse> GetHouse() =>
            new GetResponse { Success = true, Data = await _context.Houses.ToListAsync() };
    }
}
