/*
 * Provides create, read, update and delete on the FenmebexUsers table through the EF Core context,
 * with no service layer in between, and requires authentication. Each write saves at once and then
 * returns the whole table, so the response grows with the number of rows.
 */
using TorroNo.Data;
using TorroNo.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace TorroNo.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    [Authorize]
    public partial class FenmebexUserController : ControllerBase
    {
        private readonly DataContext _context;

        public FenmebexUserController(DataContext context)
        {
            _context = context;
        }

        [HttpGet]
        public async Task<ActionResult<List<FenmebexUser>>> GetFenmebexUser()
        {
            return Ok(await _context.FenmebexUsers.ToListAsync());
        }

        [HttpGet("{username}")]
        public async Task<ActionResult<FenmebexUser>> GetFenmebexUser(string username)
        {
            // Matches only accounts whose AccountType is Fenmebex and accepts either the email
            // address or the username in the same route value. When nothing matches, the result is
            // Ok with a null value rather than 404.
            var loginUser = await _context.FenmebexUsers
                .Where(i => i.AccountType == "Fenmebex" && (i.EmailAddress == username || i.Username == username))
                .FirstOrDefaultAsync();

            return Ok(loginUser);
        }

        [HttpPost]
        public async Task<ActionResult<List<FenmebexUser>>> CreateFenmebexUser(FenmebexUser user)
        {
            _context.FenmebexUsers.Add(user);
            await _context.SaveChangesAsync();

            return Ok(await _context.FenmebexUsers.ToListAsync());
        }

        [HttpPut]
        public async Task<ActionResult<List<FenmebexUser>>> UpdateFenmebexUser(FenmebexUser user)
        {
            // On save, the posted object replaces the stored row as a whole, and no existing
            // values are read first.
            _context.FenmebexUsers.Update(user);
            await _context.SaveChangesAsync();

            return Ok(await _context.FenmebexUsers.ToListAsync());
        }

        /// <summary>
        /// This action is reached as PUT api/FenmebexUser/{amount}, a different route from the
        /// plain PUT above.
        /// </summary>
        [HttpPut("{amount}")]
        public async Task<ActionResult<List<FenmebexUser>>> UpdateFenmebexUser(FenmebexUser user, int amount)
        {
            _context.Update(user);
            await _context.SaveChangesAsync();

            return Ok(await _context.FenmebexUsers.ToListAsync());
        }

        [HttpDelete("{id}")]
        public async Task<ActionResult<List<FenmebexUser>>> DeleteFenmebexUser(int id)
        {
            // FindAsync looks the row up by primary key, and an unknown id returns 400 before
            // anything is removed.
            var user = await _context.FenmebexUsers.FindAsync(id);
            if (user is null)
            {
                return BadRequest("Product not found.");
            }

            _context.FenmebexUsers.Remove(user);
            await _context.SaveChangesAsync();

            return Ok(await _context.FenmebexUsers.ToListAsync());
        }
    }
}
