/*
 * Activation response carrying the activation data and a token string.
 */
namespace Norvatec.Licensing.Models
{
    internal class ActivationSuccessResponse : ActivationResponse
    {
        public ActivationData Activation { get; set; }
        public string Token { get; set; }
    }
}
