/*
 * Extension helpers for presets. One decides whether an action's target type fits a set of target
 * objects, and the other reads an action's loose extra parameter as an int.
 */
using System.Reflection;
using Norvatec.Framework.Presets.Actions;

namespace Norvatec.Framework.Presets.Helpers
{
    internal static class PresetsHelpers
    {
        private const int DefaultExtraParameterAsIntegerValue = 0;
        /// <summary>
        /// Checks run in order: a Club target accepts Team and TeamPlayers actions, then an exact
        /// match passes, then the attribute types are compared. Anything else is unsupported.
        /// </summary>
        internal static bool IsSupportedByType(this IPresetAction action, PresetActionTargetType targetObjectsType)
        {
            var targetType = action.TargetType;

            // This is one-way: a Club action does not pass for a Team target unless the later
            // checks allow it.
            if (targetObjectsType == PresetActionTargetType.Club && (targetType == PresetActionTargetType.Team || targetType == PresetActionTargetType.TeamPlayers))
            {
                return true;
            }

            if (targetType == targetObjectsType)
            {
                return true;
            }

            var attributeType1 = GetTargetTypeItemAttribute(action.TargetType);
            var attributeType2 = GetTargetTypeItemAttribute(targetObjectsType);

            // Both enum members need the attribute with a non-null TargetType, and they match when
            // those types are equal.
            if (attributeType1?.TargetType is not null && attributeType2?.TargetType is not null)
            {
                return attributeType2.TargetType == attributeType1.TargetType;
            }

            return false;
        }

        private static PresetActionTargetTypeItemAttribute GetTargetTypeItemAttribute(PresetActionTargetType targetType)
        {
            // Reads the attribute from the enum field by name. A value that is not a declared
            // member finds no field and yields null.
            return typeof(PresetActionTargetType).GetField(targetType.ToString())?.GetCustomAttribute<PresetActionTargetTypeItemAttribute>(false);
        }

        /// <summary>
        /// Null gives 0. A string is parsed, so "12" gives 12 and "abc" gives 0 through the catch.
        /// Other objects are unboxed as int, so a boxed long throws and also gives 0.
        /// </summary>
        internal static int GetExtraParameterAsInteger(this object extraParameter)
        {
            try 
            {
                if (extraParameter is not null)
                {
                    var stringParameter = extraParameter as string;

                    if (stringParameter is null)
                    {
                        return (int)extraParameter;
                    }
                    else 
                    {
                        return int.Parse(stringParameter);
                    }
                }

                return DefaultExtraParameterAsIntegerValue;
            }
            catch
            {
                return DefaultExtraParameterAsIntegerValue;
            }
        }
    }
}
