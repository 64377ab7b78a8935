/*
 * Maps loan positions to codes. GK through MC use 49 to 63, then MCL through STL restart at 0 to
 * 11, with Unset at 12 and Unset2 at 48.
 */
namespace Norvatec.Framework.GameObjects
{
    public enum LoanPlayerPosition
    {
        Unset = 0x0C,

        Unset2 = 0x30,

        GK = 49,

        DR = 51,
        DCR = 52,
        DC = 53,
        DCL = 54,
        DL = 55,

        WBR = 56,

        DMR = 57,
        DM = 58,
        DML = 59,

        WBL = 60,

        MR = 61,
        MCR = 62,
        MC = 63,
        MCL = 0x00,
        ML = 0x01,

        AMR = 0x02,
        AMCR = 0x03,
        AMC = 0x04,
        AMCL = 0x05,
        AML = 0x06,

        STR = 0x07,
        STCR = 0x08,
        STC = 0x09,
        STCL = 0x0A,
        STL = 0x0B
    }
}
