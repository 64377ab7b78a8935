
/*
 * Three internal enums of career plan codes; CareerPlanCondition counts up from WantsToBeA = 1 to
 * DoesntWantToScoutIn = 6, and CareerPlanScope runs Club 1, International 2.
 */
namespace Norvatec.Framework.GameObjects
{
    enum CareerPlanObjectType
    {
        Club = 3,
        Continent = 5,
        Nation = 10,
        Competition = 25,
    }

    enum CareerPlanCondition
    {
        WantsToBeA = 1,
        DoesntWantToBeA,
        HasKnowledgeOf,
        DoesntHaveKnowledgeOf,
        PrefersToScoutIn,
        DoesntWantToScoutIn
    }

    enum CareerPlanScope
    {
        Club = 1,
        International,
    }
}
