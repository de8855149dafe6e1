using TorroNo.Interfaces;
using TorroNo.Responses;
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
    }
}
