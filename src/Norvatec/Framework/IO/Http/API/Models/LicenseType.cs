/*
 * License kinds, numbered from one, so zero matches neither member.
 */
namespace Norvatec.Framework.IO.Http.API.Models;

public enum LicenseType
{
    SingleEdition = 1,
    AnyEdition = 2
}
