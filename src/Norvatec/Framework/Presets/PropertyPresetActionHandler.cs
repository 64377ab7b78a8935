using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Norvatec.Framework.Collections;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Framework.Presets.Interfaces;

namespace Norvatec.Framework.Presets
{
    /// <summary>
    /// Writes a property preset's value to the property its dotted path ("Contract.Happiness")
    /// names on a game object, and lists the paths a preset can name for each kind of target.
    /// </summary>
    internal class PropertyPresetActionHandler : IPropertyPresetActionHandler
    {
        private static readonly Dictionary<PresetActionTargetType, Type> ObjectTypes = new Dictionary<PresetActionTargetType, Type>
        {
            { PresetActionTargetType.Player, typeof(Player) },
            { PresetActionTargetType.TeamPlayers, typeof(Player) },
            { PresetActionTargetType.Staff, typeof(Staff) },
            { PresetActionTargetType.TeamStaffMembers, typeof(Staff) },
            { PresetActionTargetType.ClubStaffMembers, typeof(Staff) },
            { PresetActionTargetType.Gamer, typeof(Staff) },
            { PresetActionTargetType.Nation, typeof(Nation) },
            { PresetActionTargetType.Club, typeof(Club) },
            { PresetActionTargetType.Team, typeof(Team) },
            { PresetActionTargetType.City, typeof(City) },
            { PresetActionTargetType.Official, typeof(Official) },
        };

        /// <summary>
        /// Null for a kind of target with no object class, or a path that names no property.
        /// </summary>
        public Type? GetPropertyType(PresetActionTargetType objectType, string path)
        {
            if (!ObjectTypes.TryGetValue(objectType, out var type) || string.IsNullOrWhiteSpace(path))
            {
                return null;
            }

            foreach (var name in path.Split('.'))
            {
                var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (property == null)
                {
                    return null;
                }

                type = property.PropertyType;
            }

            return type;
        }

        /// <summary>
        /// False, with nothing written, when the path does not lead to a writable property (an
        /// owner on the way is null), or the value does not convert to its type. An Increment
        /// action adds the value to the current one; the result is kept within the action's
        /// minimum and maximum where it gives them.
        /// </summary>
        public bool SetPropertyValue(object obj, PropertyPresetAction action)
        {
            if (obj == null || action?.Value == null || string.IsNullOrWhiteSpace(action.TargetProperty))
            {
                return false;
            }

            var names = action.TargetProperty.Split('.');
            var owner = obj;
            for (var i = 0; i < names.Length - 1 && owner != null; i++)
            {
                owner = owner.GetType().GetProperty(names[i], BindingFlags.Public | BindingFlags.Instance)?.GetValue(owner);
            }

            var property = owner?.GetType().GetProperty(names[names.Length - 1], BindingFlags.Public | BindingFlags.Instance);
            if (property == null || !property.CanWrite || property.SetMethod?.IsPublic != true)
            {
                return false;
            }

            try
            {
                var value = ConvertTo(action.Value, property.PropertyType);
                if (action.ValueSetType == PresetValueSetType.Increment && property.CanRead)
                {
                    value = ConvertTo(Convert.ToDecimal(property.GetValue(owner), CultureInfo.InvariantCulture)
                                      + Convert.ToDecimal(value, CultureInfo.InvariantCulture), property.PropertyType);
                }

                value = Clamp(value, action, property.PropertyType);
                property.SetValue(owner, value);
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
            {
                FrameworkLog.Logger.Debug(ex, "PropertyPreset - value does not fit " + action.TargetProperty);
                return false;
            }
        }

        /// <summary>
        /// The paths of the target kind's properties, one level into the objects it holds
        /// ("Contract.Happiness"), and the same as a tree under the kind's name. Only writable
        /// ones unless includeReadonlyProperties.
        /// </summary>
        public (IEnumerable<string> path, StringTreeCollection data) GetSelectableProperties(PresetActionTargetType actionType, bool includeReadonlyProperties)
        {
            var paths = new List<string>();
            var tree = new StringTreeCollection(actionType.ToString());
            if (!ObjectTypes.TryGetValue(actionType, out var type))
            {
                return (paths, tree);
            }

            foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance).OrderBy(p => p.Name))
            {
                var propertyType = property.PropertyType;
                if (propertyType.IsClass && propertyType != typeof(string) && !typeof(IEnumerable).IsAssignableFrom(propertyType))
                {
                    var node = new StringTreeCollection(property.Name);
                    foreach (var inner in propertyType.GetProperties(BindingFlags.Public | BindingFlags.Instance).OrderBy(p => p.Name))
                    {
                        if (IsSelectable(inner, includeReadonlyProperties))
                        {
                            paths.Add(property.Name + "." + inner.Name);
                            node.AddChild(inner.Name);
                        }
                    }

                    if (node.Children.Count > 0)
                    {
                        tree.AddChild(node);
                    }
                }
                else if (IsSelectable(property, includeReadonlyProperties))
                {
                    paths.Add(property.Name);
                    tree.AddChild(property.Name);
                }
            }

            return (paths, tree);
        }

        private static bool IsSelectable(PropertyInfo property, bool includeReadonlyProperties)
        {
            var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            var isValue = type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(DateTime) || type == typeof(decimal);
            return isValue && property.CanRead && property.GetIndexParameters().Length == 0 &&
                   (includeReadonlyProperties || property.CanWrite && property.SetMethod.IsPublic);
        }

        /// <summary>
        /// Preset values come back from their files as long, double, bool or string: each is
        /// turned into the property's type (enum by name or number, numbers and dates read in the
        /// invariant culture).
        /// </summary>
        private static object ConvertTo(object value, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsInstanceOfType(value))
            {
                return value;
            }

            if (type.IsEnum)
            {
                return value is string name
                    ? Enum.Parse(type, name, true)
                    : Enum.ToObject(type, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }

            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        private static object Clamp(object value, PropertyPresetAction action, Type type)
        {
            if (value is IComparable comparable && !(value is string) && !(value is bool))
            {
                if (action.MinimumValue != null && comparable.CompareTo(ConvertTo(action.MinimumValue, type)) < 0)
                {
                    return ConvertTo(action.MinimumValue, type);
                }

                if (action.MaximumValue != null && comparable.CompareTo(ConvertTo(action.MaximumValue, type)) > 0)
                {
                    return ConvertTo(action.MaximumValue, type);
                }
            }

            return value;
        }
    }
}
