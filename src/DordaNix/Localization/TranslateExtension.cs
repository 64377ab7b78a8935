/*
 * A XAML markup extension that becomes a one-way binding to an indexed entry of
 * Translator.Instance. When no translation comes back, the fallback text is shown.
 */
using System;
using Avalonia.Data;
using Avalonia.Markup.Xaml;
using Norvatec.Mvvm.Localization;

namespace DordaNix.Localization
{
    public partial class TranslateExtension : MarkupExtension
    {
        public TranslateExtension()
        {
        }

        public TranslateExtension(string key)
        {
            Key = key;
        }

        public string Key { get; set; }
        public string FallBack { get; set; }
        public string Context { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var fallBack = FallBack;
            var key = Key;

            // The fallback defaults to the bare Key, before any context prefix is added. For Key
            // "Save" with no FallBack, the fallback is "Save".
            if (string.IsNullOrWhiteSpace(FallBack))
            {
                fallBack = key;
            }

            // With Context "Menu" and Key "Save", the key becomes "Menu/Save", so the path is
            // "[Menu/Save]" while the fallback stays "Save".
            if (!string.IsNullOrWhiteSpace(Context))
            {
                key = $"{Context}/{Key}";
            }

            // The fallback is set both as FallbackValue and as the converter parameter, so it also
            // covers a lookup that returns null.
            return new Binding($"[{key}]", BindingMode.OneWay)
            {
                Source = Translator.Instance,
                FallbackValue = fallBack,
                Converter = TranslationConverter.Instance,
                ConverterParameter = fallBack
            };
        }
    }
}
