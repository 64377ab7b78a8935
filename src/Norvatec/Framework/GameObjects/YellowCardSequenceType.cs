/*
 * Steps of a yellow card sequence, where each member's value equals the number in its name.
 */
namespace Norvatec.Framework.GameObjects
{
    internal enum YellowCardSequenceType
    {
        Step0 = 0,
        Step1 = 1,
        Step2 = 2,
        Step3 = 3,
        Step4 = 4,
        Step5 = 5,
        Step6 = 6,
        Step7 = 7,
        Step8 = 8,
        Step9 = 9,
        Step10 = 10,
        Step11 = 11,
        Step12 = 12,
        Step13 = 13,
        Step14 = 14,
        Step15 = 15,
        Step16 = 16,
        Step17 = 17,
        Step18 = 18,
        Step19 = 19,
        Step20 = 20,
        Step21 = 21,
        Step22 = 22,
        Step23 = 23,
        Step24 = 24,
        Step25 = 25,
        Step26 = 26,
        Step27 = 27,
        Step28 = 28,
        /// <summary>
        /// Values jump from 28 to 30, and after 34 only 38 and 42 are named, so casting a number
        /// such as 29 yields a value with no named member.
        /// </summary>
        Step30 = 30,
        Step31 = 31,
        Step32 = 32,
        Step33 = 33,
        Step34 = 34,
        Step38 = 38,
        Step42 = 42,
    }
}
