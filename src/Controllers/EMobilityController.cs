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
        public EMobilityController(IEMobilityInterface emobilityService)
        {
            _emobilityService = emobilityService;
        }

        [HttpGet]
        public async Task<IActionResult> Get(int id)
        {
            var response = await _emobilityService.GetUserEMobilityInfo(UserID, id);
            return Ok(response);
        }


        [HttpPut("{emobilityId}")]
        public async Task<IActionResult> Put(int emobilityId)
        {
            var response = await _emobilityService.PutEMobilityInfo(UserID, emobilityId);
            return Ok(response);
        }
    }
}
