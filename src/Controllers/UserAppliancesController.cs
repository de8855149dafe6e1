/*
 * Lists, adds and updates appliances for the authenticated caller. Each action gets the user from
 * the token claims and hands storage to IUserAppliancesService.
 */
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
        private readonly IUserAppliancesService _userAppliancesService;

        public UserAppliancesController(IUserAppliancesService userAppliancesService)
        {
            _userAppliancesService = userAppliancesService;
        }

        [HttpGet]
        public async Task<IActionResult> Get()
        {
            var response = await _userAppliancesService.GetUserAppliances(UserID);
            return Ok(response);
        }

        [HttpPost]
        public async Task<IActionResult> Post(AppliancesRequest appRequest)
        {
            // The request body supplies only the appliance id, quantity and type. UserId is filled
            // from the claims, so each posted record is assigned to the caller.
            var response = await _userAppliancesService.PostUserAppliances(new UserAppliance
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
            // The appliance id comes before the user id here, as in EMobility and unlike Education
            // or Training.
            var response = await _userAppliancesService.PutAppliance(appId, UserID);
            return Ok(response);
        }
    }
}
