/*
 * Sets a staff member's knowledge value for one country, counting successes and failures per
 * target. CanExecuteAction accepts a SetStaffKnowledgePresetAction only when it targets staff,
 * club staff members or team staff members. ExecuteAction checks the action type and the target
 * list, then calls AddOrUpdateKnowledge for each target. If the staff member already has knowledge
 * for the action's CountryId, that value is overwritten. Otherwise a new entry is added from a
 * template entry and assigned the country and value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Framework.Presets.Targets;

namespace Norvatec.Framework.Presets.Runners
{
    internal class SetStaffKnowledgePresetActionRunner : IPresetActionRunner
    {
        public bool CanExecuteAction(IPresetAction action)
        {
            if (action is SetStaffKnowledgePresetAction)
            {
                // Any other target type returns false even when the action type matches.
                switch (action.TargetType)
                {
                    case PresetActionTargetType.ClubStaffMembers:
                    case PresetActionTargetType.Staff:
                    case PresetActionTargetType.TeamStaffMembers:
                        return true;
                }
            }

            return false;
        }

        public (int, int) ExecuteAction(IPresetAction action, IEnumerable<object> targets)
        {
            var numberOfSucceededActions = 0;
            var numberOfFailedActions = 0;
            var setKnowledgeAction = action as SetStaffKnowledgePresetAction;

            // A different action type returns (0, 0) without logging.
            if (setKnowledgeAction == null)
                return (numberOfSucceededActions, numberOfFailedActions);

            _ = GameContextDateTime.Instance;

            // An empty target list is logged and yields (0, 0).
            if (!targets.Any())
                AppLog.Logger.Error("Set Staff Knowledge Preset - Cannot Execute Preset Action - Targets list is empty");
            else
            {
                // Elements must be BaseObject or the cast throws; BaseObjects that are not Staff
                // count as failures.
                foreach (BaseObject target in targets)
                {
                    if (AddOrUpdateKnowledge(target, setKnowledgeAction))
                        numberOfSucceededActions++;
                    else
                        numberOfFailedActions++;
                }
            }
            
            return (numberOfSucceededActions, numberOfFailedActions);
        }

        public (int Succeeded, int Failed) ExecuteAction(IPresetAction action, ITargetLocator targetLocator)
        {
            var targets = targetLocator.GetTargets(action);
            return ExecuteAction(action, targets);
        }

        private static bool AddOrUpdateKnowledge(object target, SetStaffKnowledgePresetAction action)
        {
            if (!(target is Staff staff))
                return false;
            
            var gameContext = staff.GameContext;
            
            // Only the first entry whose country id matches is updated.
            var knowledge = staff.Knowledge.FirstOrDefault(x => x.Country.Id == action.CountryId);

            if (knowledge != null)
            {
                knowledge.Value = action.Value;
                return true;
            }

            // The template is this staff member's first knowledge entry, or failing that, the
            // first entry of the first staff in the game context that has any.
            var template = staff.Knowledge?.FirstOrDefault()
                           ?? staff.GameContext.Staves.FirstOrDefault(p => p.Knowledge.Count > 0)?.Knowledge.FirstOrDefault();
            var newKnowledge = staff.AddKnowledge(template);
            // Success depends only on AddKnowledge returning an entry; if no nation has CountryId,
            // the new entry is kept without its country or value being set and still counts as a
            // success.
            if (newKnowledge != null)
            {
                var country = staff.GameContext.Nations.FirstOrDefault(x => x.Id == action.CountryId);
                if (country != null)
                {
                    newKnowledge.Country = country;
                    newKnowledge.Value = action.Value;
                }

                return true;
            }

            return false;
        }
    }
}
