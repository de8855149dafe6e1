/*
 * Reads and updates the caller's wallet, using the user id from the token claims. The PUT route
 * segment attr is passed unchanged to the wallet service.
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
    public partial class WalletController : BaseApiController
    {
        private readonly IWalletService _walletService;

        public WalletController(IWalletService walletService)
        {
            _walletService = walletService;
        }
        [HttpGet]
        public async Task<IActionResult> Get()
        {
            var response = await _walletService.GetWallet(UserID);
            return Ok(response);
        }

        [Authorize]
        [HttpPut("{attr}")]
        public async Task<IActionResult> Put(string attr)
        {
            // PutWallet decides which wallet attribute attr selects and how it is checked.
            var response = await _walletService.PutWallet(UserID, attr);
            return Ok(response);
        }
    }
}
