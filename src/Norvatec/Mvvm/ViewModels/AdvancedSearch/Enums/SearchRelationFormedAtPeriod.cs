/*
 * Internal formed-at period choices for search filters, numbered from Any at zero.
 */
namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums
{
    enum SearchRelationFormedAtPeriod
    {
        Any,
        FormedAt_3Years_15_21,
        FormedAt_3Years_0_21,
        FormedAt_3Years_0_23,
        FormedAt_3Years_0_17,
        FormedAt_3Years_15_21_IgnoreLoans,
        FormedAt_4Years_0_19,
        FormedAt_2Years_15_21,
        FormedAt_3Years_0_21_IgnoreLoans,
        /// <summary>
        /// Set to 10, so value 9 has no member.
        /// </summary>
        Done = 10,
    }
}
