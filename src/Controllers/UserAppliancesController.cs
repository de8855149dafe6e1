using TorroNo.Interfaces;
using TorroNo.Requests;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace TorroNo.Controllers
{
    [Authorize]
    [Route("api/[controller]")]
    [ApiController]
    public partial class UserAppliancesController : BaseApiController
    {
        public UserAppliancesController(IUserAppliancesService userappliancesService)
        {
            _userappliancesService = userappliancesService;
        }

        [HttpGet]
        public async Task<IActionResult> Get()
        {
            var response = await _userappliancesService.GetUserAppliances(UserID);
            return Ok(response);
        }

        [HttpPost]
        public async Task<IActionResult> Post(AppliancesRequest appRequest)
        {
            await _userappliancesService.AddUserAppliance(UserID, appRequest.ApplianceID, appRequest.Quantity, appRequest.ApplianceType);

            return Ok();
        }

        [HttpPut("{appId}")]
        public async Task<IActionResult> Put(int appId)
        {
            var response = await _userappliancesService.PutUserAppliance(UserID, appId);
            return Ok(response);
        }
    }
}
