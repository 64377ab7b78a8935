
/*
 * Person gender as a 0 or 1 code; 0, the default, is Male.
 */
namespace Norvatec.Framework.GameObjects
{
    public enum PersonGender
    {
        Male = 0x00,
        Female = 0x01
    }
}
