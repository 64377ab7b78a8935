using System;

namespace Norvatec.Mvvm.ViewModels.Common
{
    /// <summary>
    /// The text shown for an enum value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class EnumDisplayStringAttribute : Attribute
    {
        public EnumDisplayStringAttribute(string displayString)
        {
            DisplayString = displayString;
        }

        public string DisplayString { get; }
    }
}
