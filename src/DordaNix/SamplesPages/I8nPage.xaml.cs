/*
 * Lists the .xml files in the languages folder as selectable language names and, when one is
 * selected, loads that file through LanguageText and invalidates the Translator. On construction
 * it selects the first name starting with "english". Both properties raise PropertyChanged through
 * the delegate that RaisePropertyChanged returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Norvatec.Mvvm.Localization;

namespace DordaNix.SamplesPages
{
    public class I8nPage : UserControl, INotifyPropertyChanged
    {
        public I8nPage()
        {
            InitializeComponent();
            FillAvailableLanguages();
        }

        public IEnumerable<string> AvailableLanguages
        {
            get => availableLanguages;
            set
            {
                availableLanguages = value;
                RaisePropertyChanged()(new PropertyChangedEventArgs(nameof(AvailableLanguages)));
            }
        }

        public string SelectedLanguage
        {
            get => selectedLanguage;
            set
            {
                selectedLanguage = value;
                // A null or blank selection, such as when no file name starts with "english",
                // skips loading but still raises the change notification.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    // The stored value is a bare file name, so it is joined back onto the
                    // languages folder; "english.xml" becomes LanguagesFolder/english.xml.
                    LanguageText.SelectText(Path.Combine(AppPaths.LanguagesFolder, selectedLanguage));
                    Translator.Instance.Invalidate();
                }

                RaisePropertyChanged()(new PropertyChangedEventArgs(nameof(SelectedLanguage)));
            }
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        private IEnumerable<string> availableLanguages;
        private string selectedLanguage;

        private Action<PropertyChangedEventArgs> RaisePropertyChanged()
        {
            return OnPropertyChanged;
        }

        private void FillAvailableLanguages()
        {
            // The query is lazy, so the folder is read again each time the sequence is enumerated,
            // including by FirstOrDefault below and by any binding.
            AvailableLanguages = Directory.EnumerateFiles(AppPaths.LanguagesFolder, "*.xml")
                .Select(p => new FileInfo(p).Name);
            SelectedLanguage = AvailableLanguages.FirstOrDefault(p => p.StartsWith("english"));
        }

        private void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChanged?.Invoke(this, args);
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
