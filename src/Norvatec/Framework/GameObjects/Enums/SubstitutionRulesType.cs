/*
 * Names the substitution rule codes as enum members. The underlying type is the default int,
 * though every code fits in one byte, and members are grouped by name rather than by code, so
 * Enum.GetValues lists them in code order, not as declared. All 76 codes are distinct: they fill
 * 0x00 to 0x4D except 0x1F, 0x2A and 0x35, plus 0xFF. Casting one of those three unnamed codes, or
 * any other number, still yields a value, and its ToString is just the number since no name
 * matches.
 */
using Norvatec.Framework.GameObjects.Contracts;

namespace Norvatec.Framework.GameObjects.Enums
{
    enum SubstitutionRulesType
    {
        /// <summary>
        /// do_not_override_sub_rules at 0xFF sits well above the 0x00 to 0x4D block that every
        /// other code falls in.
        /// </summary>
        do_not_override_sub_rules = 0xff,
        no_subs_allowed = 0x13,
        three_from_three = 0x02,
        three_plus_gk_from_four = 0x05,
        three_from_four = 0x06,
        three_from_five = 0x01,
        three_plus_gk_from_five = 0x03,
        three_from_five_plus_two_extra_time_subs = 0x0d,
        three_plus_gk_from_five_plus_two_extra_time_subs = 0x0e,
        three_from_five_plus_one_extra_time_sub = 0x0b,
        three_plus_gk_from_five_plus_one_extra_time_sub = 0x0c,
        three_from_six = 0x07,
        three_plus_gk_from_six = 0x0f,
        three_from_five_plus_gk = 0x1b,
        three_plus_gk_from_seven = 0x04,
        /// <summary>
        /// three_from_seven holds code 0x00, so default(SubstitutionRulesType) or a zeroed field
        /// reads as this rule; no_subs_allowed is 0x13, not 0.
        /// </summary>
        three_from_seven = 0x00,
        three_from_seven_plus_two_extra_time_sub = 0x34,
        three_from_seven_max_of_three_stoppages_plus_one_extra_time_sub = 0x4c,
        three_plus_gk_from_seven_home_and_five_away_ = 0x16,
        three_from_seven_plus_one_extra_time_sub = 0x2c,
        three_from_seven_max_of_three_stoppages_ = 0x4d,
        three_from_nine = 0x0a,
        three_plus_gk_from_nine = 0x22,
        three_from_nine_plus_one_extra_time_sub = 0x2b,
        three_from_ten = 0x29,
        three_from_eleven = 0x19,
        three_from_twelve = 0x08,
        three_from_twelve_plus_one_extra_time_sub = 0x2d,
        four_plus_gk_from_four = 0x1d,
        four_from_seven = 0x15,
        four_from_nine = 0x1a,
        four_from_twelve_max_of_three_stoppages_ = 0x36,
        four_from_twelve = 0x32,
        five_from_five = 0x17,
        five_from_six_max_of_three_stoppages_ = 0x47,
        five_from_six = 0x48,
        five_plus_gk_from_seven = 0x20,
        five_from_seven = 0x14,
        five_from_seven_plus_one_extra_time_sub = 0x33,
        five_from_seven_max_of_three_stoppages_ = 0x38,
        five_from_seven_max_of_three_stoppages_plus_one_extra_time_sub = 0x3e,
        five_from_eight = 0x10,
        five_from_nine = 0x11,
        five_from_nine_plus_one_extra_time_sub = 0x31,
        five_from_nine_max_of_three_stoppages_ = 0x3a,
        five_from_nine_max_of_three_stoppages_plus_one_extra_time_sub = 0x3f,
        five_from_ten = 0x42,
        five_from_ten_max_of_three_stoppages_plus_one_extra_time_sub = 0x3c,
        five_from_ten_plus_one_extra_time_sub = 0x44,
        five_from_ten_max_of_three_stoppages_ = 0x3b,
        five_from_eleven = 0x40,
        five_from_eleven_plus_one_extra_time_sub = 0x46,
        five_from_eleven_max_of_three_stoppages_ = 0x45,
        five_from_twelve_max_of_three_stoppages_ = 0x3d,
        five_from_twelve = 0x30,
        five_from_twelve_plus_one_extra_time_sub = 0x39,
        five_from_twelve_max_of_three_stoppages_plus_one_extra_time_sub = 0x43,
        five_from_fifteen_max_of_three_stoppages_ = 0x49,
        five_from_fifteen = 0x4a,
        five_from_fifteen_max_of_three_stoppages_plus_one_extra_time_sub = 0x4b,
        six_from_seven = 0x1e,
        three_from_nine_plus_three_half_time_subs = 0x37,
        six_from_nine = 0x18,
        six_from_eleven = 0x2e,
        six_from_twelve = 0x21,
        seven_from_seven = 0x09,
        seven_from_nine = 0x2f,
        seven_from_twelve = 0x23,
        eight_from_twelve = 0x24,
        nine_from_twelve = 0x25,
        all_from_ten_home_and_twelve_away_ = 0x1c,
        ten_from_eleven = 0x41,
        ten_from_twelve = 0x26,
        eleven_from_twelve = 0x27,
        twelve_from_twelve = 0x28,
        fifteen_from_fifteen = 0x12,
    }
}
