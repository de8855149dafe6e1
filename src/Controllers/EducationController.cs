/*
 * Gets and updates the authenticated caller's education data through IEducationService. Both
 * actions take the user id from the token claims, so no user id appears in the URL or the body.
 */
using TorroNo.Controllers;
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
    public partial class EducationController : BaseApiController
    {
        private readonly IEducationService _educationService;

        public EducationController(IEducationService educationService)
        {
            _educationService = educationService;
        }

        [HttpGet]
        public async Task<IActionResult> Get()
        {
            var response = await _educationService.GetEducation(UserID);
            return Ok(response);
        }

        [HttpPut("{educationId}")]
        public async Task<IActionResult> Put(int educationId)
        {
            // The user id goes first and the education id second, and PutEducation's parameters
            // must follow the same order.
            var response = await _educationService.PutEducation(UserID, educationId);
            return Ok(response);
        }
    }
}
