/*
 * Reads and updates the signed-in user's dashboard. Both actions require authentication and pass
 * the caller's id from the token claims to the dashboard service, which builds the response.
 */
using TorroNo.Data;
using TorroNo.Interfaces;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System;
using System.Runtime.Intrinsics.Arm;
using System.Text.Json;

namespace TorroNo.Controllers
{
    [Authorize]
    [Route("api/[controller]")]
    [ApiController]
    public partial class DashboardController : BaseApiController
    {
        private readonly DataContext _context;
        private readonly IDashboardService _dashboardService;

        public DashboardController(DataContext context, IDashboardService dashboardService)
        {
            _context = context;
            _dashboardService = dashboardService;
        }

        [HttpGet]
        public async Task<IActionResult> Get()
        {
            var response = await _dashboardService.GetDashboard(UserID);
            return Ok(response);
        }

        /// <summary>
        /// The last URL segment, as in PUT api/Dashboard/abc, arrives as service and is passed on
        /// unchanged, so PutDashboard decides what it selects.
        /// </summary>
        [HttpPut("{service}")]
        public async Task<IActionResult> Put(string service)
        {
            var response = await _dashboardService.PutDashboard(UserID, service);
            return Ok(response);
        }
    }
}
