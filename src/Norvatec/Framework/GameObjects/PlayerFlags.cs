/*
 * Byte bit flags for players; only the bit value 8 has a name.
 */
using System;
using Norvatec.Framework.Extensions;

namespace Norvatec.Framework.GameObjects
{
    [Flags]
    public enum PlayerFlags : byte
    {
        TreatedAsNonEUInItaly = 8
    }
}
