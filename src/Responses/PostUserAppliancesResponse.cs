/*
 * Result of storing an appliance; PostUserAppliances always sets Success.
 */
namespace TorroNo.Responses
{
    public class PostUserAppliancesResponse : BaseResponse
    {
    }
}
