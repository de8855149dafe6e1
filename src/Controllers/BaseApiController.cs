/*
 * Gives derived controllers UserID, the caller id parsed from the NameIdentifier claim.
 */
using TorroNo.Data;
using System.Security.Claims;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace TorroNo.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class BaseApiController : ControllerBase
    {
        // helpers
        protected int UserID => int.Parse(User.Claims.First(i => i.Type == ClaimTypes.NameIdentifier).Value);
    }
}
