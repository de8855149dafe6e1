/*
 * Result carrying any payload in Data, serialized by its runtime type.
 */
namespace TorroNo.Responses
{
    public class GetResponse : BaseResponse
    {
        public object Data { get; set; }
    }
}
