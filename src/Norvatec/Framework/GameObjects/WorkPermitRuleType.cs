/*
 * Work permit rule kinds whose numeric values do not follow declaration order.
 */
namespace Norvatec.Framework.GameObjects
{
    public enum WorkPermitRuleType
    {
        WithCurrentPermit = 0,
        WithoutCurrentPermit = 3,
        AppealBid = 1,
        ContractRenewal = 2
    }
}
