/*
 * Holds the string identifiers for preset categories and for player preset actions, and gathers
 * the player actions into one shared list of system presets. Each nested class gives one category
 * its name as a compile-time constant. Only the player category also defines action names, and all
 * ten of them appear in SystemPresets.
 */
using System.Collections.Generic;

namespace Norvatec.Framework.Presets
{
    static class PresetConstants
    {
        /// <summary>
        /// The list is built once, when the class is first used. Because it is a static field
        /// holding a List, every caller reads and changes the same instance.
        /// </summary>
        public static List<string> SystemPresets = new List<string>
        {
            PlayerPresets.Heal,
            PlayerPresets.Inspire,
            PlayerPresets.RemoveBans,
            PlayerPresets.Destroy,
            PlayerPresets.RegisterForUefa,
            PlayerPresets.RemoveIntWithdrawal,
            PlayerPresets.TrainedAtCurrentClub,
            PlayerPresets.TrainedInCurrentNation,
            PlayerPresets.CreateHistoryPoint,
            PlayerPresets.ImproveTeamCohesion,
        };

        internal static class GamerPresets
        {
            public const string CategoryName = "Gamer";
        }

        internal static class OfficialsPresets
        {
            public const string CategoryName = "Official";
        }

        internal static class PlayerPresets
        {
            /// <summary>
            /// Category names are compared as plain strings, and this one is plural while the other
            /// three are singular, so use the constants rather than retyping the text.
            /// </summary>
            public const string CategoryName = "Players";

            public const string Heal = "Heal";

            public const string Inspire = "Inspire";

            public const string RemoveBans = "RemoveBans";

            public const string Destroy = "Destroy";

            public const string RegisterForUefa = "RegisterForUefa";

            public const string RemoveIntWithdrawal = "RemoveIntWithdrawal";

            public const string TrainedAtCurrentClub = "TrainedAtCurrentClub";

            public const string TrainedInCurrentNation = "TrainedInCurrentNation";

            public const string CreateHistoryPoint = "CreateHistoryPoint";

            public const string ImproveTeamCohesion = "ImproveTeamCohesion";
        }

        internal static class StaffPresets
        {
            public const string CategoryName = "Staff";
        }
    }
}
