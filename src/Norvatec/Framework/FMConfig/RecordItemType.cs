/*
 * Record item kinds; Unknown is 0, so an unset value reads as Unknown.
 */
using Norvatec.Framework.GameObjects;

namespace Norvatec.Framework.FMConfig
{
    public enum RecordItemType
    {
        Unknown = 0,
        PersonPicture = 1,
    }
}
