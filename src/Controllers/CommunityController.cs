/*
 * Serves community data at GET api/Community and has no [Authorize] attribute. It derives from
 * ControllerBase rather than BaseApiController, so it has no user id, and the service call takes
 * no arguments.
 */
using TorroNo.Data;
using TorroNo.Interfaces;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace TorroNo.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public partial class CommunityController : ControllerBase
    {
        private readonly ICommunityService _communityService;

        public CommunityController(ICommunityService communityService)
        {
            _communityService = communityService;
        }

        [HttpGet]
        public async Task<IActionResult> Get()
        {
            var response = await _communityService.GetCommunity();
            return Ok(response);
        }
    }
}
