using TorroNo.Interfaces;
using TorroNo.Models;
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
        private readonly IUserAppliancesService _userappliancesService;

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
            var response = await _userappliancesService.PostUserAppliances(new UserAppliance
            {
                UserId = UserID,
                ApplianceID = appRequest.ApplianceID,
                Quantity = appRequest.Quantity,
                ApplianceType = appRequest.ApplianceType
            });
            return Ok(response);
        }

        [HttpPut("{appId}")]
        public async Task<IActionResult> Put(int appId)
        {
            var response = await _userappliancesService.PutAppliance(appId, UserID);
            return Ok(response);
        }
    }
}
