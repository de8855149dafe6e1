/*
 * Result of a Put in UserChoiceService or UserAppliancesService.
 */
namespace TorroNo.Responses
{
    public class PutResponse : BaseResponse
    {
    }
}
