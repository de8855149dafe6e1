/*
 * Shared result shape; Success defaults to false, so failures set only Message.
 */
namespace TorroNo.Responses
{
    public class BaseResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
