/*
 * Lists and updates e-mobility entries for the authenticated caller. The user id comes from the
 * token claims, not from the URL or the body, and the service does the lookup and the update.
 */
using TorroNo.Interfaces;
using TorroNo.Models;
using TorroNo.Requests;
using TorroNo.Responses;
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
    public partial class EMobilityController : BaseApiController
    {
        private readonly IEMobilityInterface _emobilityService;

        public EMobilityController(IEMobilityInterface emobilityService)
        {
            _emobilityService = emobilityService;
        }

        [HttpGet]
        public async Task<IActionResult> Get(int id)
        {
            var response = await _emobilityService.GetUserEMobility(UserID);
            return Ok(response);
        }


        [HttpPut("{emobilityId}")]
        public async Task<IActionResult> Put(int emobilityId)
        {
            // The entry id goes first and the user id second, which is the reverse of the
            // Education and Training controllers.
            var response = await _emobilityService.PutEMobility(emobilityId, UserID);
            return Ok(response);
        }
    }
}
