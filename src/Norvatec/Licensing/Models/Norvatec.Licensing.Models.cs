/*
 * Activation data that also carries a list of feature names.
 */
using System.Collections.Generic;

namespace Norvatec.Licensing.Models;

internal class ActivationDataV2 : ActivationData
{
    public List<string> Features { get; set; }
}
