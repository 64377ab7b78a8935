/*
 * Empty abstract base shared by activation response types, including the success response.
 */
namespace Norvatec.Licensing.Models
{
    public abstract class ActivationResponse
    {}
}
