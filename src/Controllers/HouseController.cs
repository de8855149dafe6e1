/*
 * Returns house data at GET api/House and has no [Authorize] attribute. It inherits the UserID
 * helper, but the service call takes no user id.
 */
using TorroNo.Interfaces;
using TorroNo.Responses;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace TorroNo.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public partial class HouseController : BaseApiController
    {
        private readonly IHouseService _houseService;

        public HouseController(IHouseService houseService)
        {
            _houseService = houseService;
        }

        [HttpGet]
        public async Task<IActionResult> Get()
        {
            var response = await _houseService.GetHouse();
            return Ok(response);
        }
    }
}
