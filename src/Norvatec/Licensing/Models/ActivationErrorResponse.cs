/*
 * Error response model holding a message and a numeric error code.
 */
namespace Norvatec.Licensing.Models
{
    internal class ActivationErrorResponse : ActivationResponse
    {
        public string Message { get; set; }

        public int ErrorCode { get; set; }
    }
}
