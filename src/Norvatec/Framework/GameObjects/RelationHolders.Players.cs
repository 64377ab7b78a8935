using System;

namespace Norvatec.Framework.GameObjects
{
    internal partial interface IReasonProvider
    {
        /// <summary>
        /// The enum that names the reason codes; it depends on whether a person holds the
        /// relation. Every relation that carries a reason has it.
        /// </summary>
        Type GetReasonType(bool isPerson);
    }
}
