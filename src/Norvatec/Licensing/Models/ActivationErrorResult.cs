/*
 * Error result model holding a message text and a numeric error code.
 */
namespace Norvatec.Licensing.Models
{
    internal class ActivationErrorResult : ActivationResult
    {
        public string ErrorMessage { get; set; }

        public int ErrorCode { get; set; }
    }
}
