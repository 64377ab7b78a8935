using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Presets;
using Norvatec.Framework.Presets.Actions;

/// <summary>
/// Resolves dotted property paths on game records, converts preset text to the property's type, and
/// lists the editable paths for each target kind.
/// </summary>
internal static class PresetPropertyReflection
{
    /// <summary>
    /// A target kind missing from this map gets an empty list from ListPropertyPaths.
    /// </summary>
    private static readonly Dictionary<PresetActionTargetType, Type> ActionTargetTypeToObjectTypeMap = new Dictionary<PresetActionTargetType, Type>
    {
        {PresetActionTargetType.Player, typeof (Player)},
        {PresetActionTargetType.TeamPlayers, typeof (Player)},
        {PresetActionTargetType.Staff, typeof (Staff)},
        {PresetActionTargetType.TeamStaffMembers, typeof (Staff)},
        {PresetActionTargetType.Gamer, typeof (Gamer)},
        {PresetActionTargetType.Nation, typeof (Nation)},
        {PresetActionTargetType.Club, typeof (Club)},
        {PresetActionTargetType.ClubStaffMembers, typeof (Staff)},
        {PresetActionTargetType.Team, typeof (Team)},
        {PresetActionTargetType.City, typeof (City)},
        {PresetActionTargetType.Official, typeof (Official)},
    };

    /// <summary>
    /// Entries match by substring, so one entry excludes every property whose name contains it.
    /// </summary>
    private static List<string> ExcludedTargetProperties = new List<string>();
    private static List<Type> ExcludedTargetPropertyTypes = new List<Type>();

    /// <summary>
    /// Walks a path such as "A.B" and returns the last property, the object that owns it, and that
    /// property's current value. Any failure returns three nulls.
    /// </summary>
    public static (PropertyInfo Property, object TargetParent, object TargetEntity) ResolvePropertyPath(object baseTarget, string propertyPath)
    {
        if (baseTarget == null || string.IsNullOrWhiteSpace(propertyPath))
            return (null, null, null);
        
        var currentType = baseTarget.GetType();
        object currentTarget = baseTarget;
        object currentParent = null;
        PropertyInfo currentPropertyInfo = null;
        var properties = propertyPath.Split('.');

        for (var i = 0; i < properties.Length; i++)
        {
            var nextProperty = properties[i];
            // ReSharper disable once PossibleNullReferenceException
            currentPropertyInfo = currentType.GetProperty(nextProperty);
            // This checks the object being read from, not the value read, so the last segment's
            // value may be null. A Contract whose class type is Unknown stops resolution as if it
            // were null.
            if (!IsResolvableTarget(currentTarget))
            {
                return (null, null, null);
            }
            currentParent = currentTarget;
            currentTarget = currentPropertyInfo.GetValue(currentTarget);

            // The type is only needed to look up the next segment, so the last segment skips this.
            if (i >= properties.Length - 1)
            {
                continue;
            }
            
            currentType = currentPropertyInfo.PropertyType;
        }
        
        return IsValidTargetProperty(currentPropertyInfo)
            ? (currentPropertyInfo, currentParent, currentTarget)
            : (null, null, null);
    }

    /// <summary>
    /// Returns false without writing if the path does not resolve or the value does not convert.
    /// Returns true only after the setter has run.
    /// </summary>
    public static bool ApplyPropertyPreset(object target, PropertyPresetAction action)
    {
        if (target == null || string.IsNullOrWhiteSpace(action.TargetProperty))
        {
            return false;
        }
        (PropertyInfo Property, object TargetParent, object TargetEntity) targetParams = ResolvePropertyPath(target, action.TargetProperty);

        if (targetParams.Property == null)
        {
            return false;
        }
        var newValue = GetValueForTargetTypeAndProperty(targetParams.Property.PropertyType, action.Value);

        if (newValue == null)
        {
            return false;
        }
        
        // Writes to the owner of the last segment, not to the base target.
        targetParams.Property.SetValue(targetParams.TargetParent, newValue);
        return true;
    }
    
    /// <summary>
    /// Lists paths only one level deep. A non-enumerable class property "X" with settable members
    /// "A" and "B" yields "X.A" and "X.B", but not "X" itself. String is enumerable, so it stays a
    /// leaf.
    /// </summary>
    public static IEnumerable<string> ListPropertyPaths(PresetActionTargetType actionTargetType)
    {
        var propertyPaths = new List<string>();
        var targetType = GetTypeForActionTarget(actionTargetType);
        if (targetType == null)
        {
            FrameworkLog.GeneralLogger.Debug("Could not get object type for this action type: {actionType}", actionTargetType);
            return Enumerable.Empty<string>();
        }
        var propertyInfos = targetType.GetProperties(BindingFlags.Public | BindingFlags.Instance);

        for (var i = 0; i < propertyInfos.Length; i++)
        {
            var property = propertyInfos[i];

            if (!property.PropertyType.IsClass || !IsExpandableProperty(property))
            {
                if (IsValidTargetProperty(property))
                {
                    propertyPaths.Add(property.Name);
                }
                continue;
            }
            
            var subTypes = property.PropertyType.GetProperties(BindingFlags.Public | BindingFlags.Instance);

            for (var j = 0; j < subTypes.Length; j++)
            {
                var subProperty = subTypes[j];

                if (IsValidTargetProperty(subProperty))
                {
                    propertyPaths.Add(property.Name + "." + subProperty.Name);
                }
            }
        }

        return propertyPaths;
    }

    private static Type GetTypeForActionTarget(PresetActionTargetType actionTargetType)
    {
        return ActionTargetTypeToObjectTypeMap.TryGetValue(actionTargetType, out var targetType) ? targetType : null;
    }
    
    /// <summary>
    /// Only these exact types convert. Any other type, nullable or enum included, yields null, and
    /// so does a failed parse: "300" for a byte gives null and nothing is written. Numbers and
    /// dates parse with the current culture.
    /// </summary>
    private static object GetValueForTargetTypeAndProperty(Type targetType, object rawValue)
    {
        var value = rawValue.ToString();
        if (targetType == typeof(DateTime) && DateTime.TryParse(value, out var dateValue))
        {
            return dateValue;
        }
        if (targetType == typeof(bool) && bool.TryParse(value, out var boolValue))
        {
            return boolValue;
        }
        // Any text, including an empty string, is accepted for a string property.
        if (targetType == typeof(string))
        {
            return value;
        }
        if (targetType == typeof(sbyte) && sbyte.TryParse(value, out var sbyteValue))
        {
            return sbyteValue;
        }
        if (targetType == typeof(byte) && byte.TryParse(value, out var byteValue))
        {
            return byteValue;
        }
        if (targetType == typeof(short) && short.TryParse(value, out var shortValue))
        {
            return shortValue;
        }
        if (targetType == typeof(int) && int.TryParse(value, out var intValue))
        {
            return intValue;
        }
        if (targetType == typeof(long) && long.TryParse(value, out var longValue))
        {
            return longValue;
        }
        if (targetType == typeof(double) && double.TryParse(value, out var doubleValue))
        {
            return doubleValue;
        }
        if (targetType == typeof(float) && float.TryParse(value, out var floatValue))
        {
            return floatValue;
        }
        return null;
    }

    private static bool IsResolvableTarget(object currentTarget)
    {
        if (currentTarget is Norvatec.Framework.GameObjects.Contracts.BasicContract contract)
        {
            return contract.ContractClassType != ContractClassType.Unknown;
        }
        return currentTarget != null;
    }
    
    /// <summary>
    /// Matches the type itself, its subclasses, and types whose base type is or derives from an
    /// entry.
    /// </summary>
    private static bool IsExcludedPropertyType(Type type)
    {
        return ExcludedTargetPropertyTypes.Any(x => type.IsSubclassOf(x) || type == x || type.BaseType != null && (type.BaseType.IsSubclassOf(x) || type.BaseType == x));
    }

    private static bool IsExpandableProperty(PropertyInfo property)
    {
        if (typeof(IEnumerable).IsAssignableFrom(property.PropertyType))
        {
            return false;
        }
        return !ExcludedTargetProperties.Any(x => property.Name.Contains(x));
    }

    /// <summary>
    /// CanRead and CanWrite come first, so GetMethod and SetMethod are non-null when IsPublic is
    /// read on them.
    /// </summary>
    private static bool IsValidTargetProperty(PropertyInfo property)
    {
        return !IsExcludedPropertyType(property.PropertyType) &&
               !ExcludedTargetProperties.Any(x => property.Name.Contains(x)) &&
               property.CanWrite && property.CanRead && property.GetMethod.IsPublic && property.SetMethod.IsPublic;
    }
}
