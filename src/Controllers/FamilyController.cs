/*
 * Returns family data at GET api/Family and has no [Authorize] attribute. It inherits the UserID
 * helper, but this call is not tied to a caller and the service gets no arguments.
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
    public partial class FamilyController : BaseApiController
    {
        private readonly IFamilyService _familyService;

        public FamilyController(IFamilyService familyService)
        {
            _familyService = familyService;
        }

        [HttpGet]
        public async Task<IActionResult> Get()
        {
            var response = await _familyService.GetFamily();
            return Ok(response);
        }
    }
}
