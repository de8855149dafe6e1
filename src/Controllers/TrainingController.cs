/*
 * Gets and updates the authenticated caller's training data. For both the listing and the update,
 * it passes the user id from the token claims to ITrainingService.
 */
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
    public partial class TrainingController : BaseApiController
    {
        private readonly ITrainingService _trainingService;

        public TrainingController(ITrainingService trainingService)
        {
            _trainingService = trainingService;
        }

        [HttpGet]
        public async Task<IActionResult> Get()
        {
            var response = await _trainingService.GetTraining(UserID);
            return Ok(response);
        }

        [HttpPut("{trainingId}")]
        public async Task<IActionResult> Put(int trainingId)
        {
            // The trainingId route value comes after the user id, the same order as Education and
            // the reverse of EMobility and UserAppliances.
            var response = await _trainingService.PutTraining(UserID, trainingId);
            return Ok(response);
        }
    }
}
