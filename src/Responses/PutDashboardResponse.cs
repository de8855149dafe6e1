/*
 * Dashboard add result; false with a Message if already present.
 */
namespace TorroNo.Responses
{
    public class PutDashboardResponse : BaseResponse
    {
    }
}
