/*
 * XAML markup extension that supplies a value per operating system. It starts from Default and
 * replaces it with the Osx, Windows or Linux value when that property is set and the app runs on
 * that platform. Platforms are checked in that order and the first match wins. The result is then
 * converted to the target property's type.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Avalonia;
using Avalonia.Data.Core;
using Avalonia.Markup.Xaml;
using Avalonia.Utilities;

namespace DordaNix.MarkupExtensions {
    public class PlatformExtension : MarkupExtension {
        public PlatformExtension() {
        }

        public PlatformExtension(object defaultValue) {
            Default = defaultValue;
        }

        public object Default { get; set; }

        public object Osx { get; set; }

        public object Windows { get; set; }

        public object Linux { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            object value = Default;

            if (Osx != null && RuntimeInformation.IsOSPlatform(OSPlatform.OSX)) {
                value = Osx;
            } else if (Windows != null && RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) {
                value = Windows;
            } else if (Linux != null && RuntimeInformation.IsOSPlatform(OSPlatform.Linux)) {
                value = Linux;
            }

            // When the target property is unknown or the conversion fails, UnsetValue is returned,
            // so no value is set on the property.
            if (serviceProvider.GetService(typeof(IProvideValueTarget)) is IProvideValueTarget target &&
                target.TargetProperty is IPropertyInfo propertyInfo &&
                TypeUtilities.TryConvert(propertyInfo.PropertyType, value, CultureInfo.InvariantCulture,
                    out var converted)) {
                return converted;
            }

            return AvaloniaProperty.UnsetValue;
        }
    }
}
