/*
 * Supports the data grid sample. The page exposes a plain Persons sequence for binding, and each
 * Person row carries two names, two flags and a number. Value is written through the base view
 * model helper. The name and flag setters instead raise this class's own PropertyChanged event on
 * every assignment.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Norvatec.Mvvm.ViewModels;

namespace DordaNix.SamplesPages
{
    public partial class DataGridPage : UserControl
    {
        /// <summary>
        /// Backing store for Persons; assigning it through the setter raises no change
        /// notification.
        /// </summary>
        IEnumerable data;

        public DataGridPage()
        {
            InitializeComponent();
        }

        public IEnumerable Persons
        {
            get => data;
            set => data = value;
        }
    }

    class Person : ViewModel
    {
        private string _firstName;
        private string _lastName;
        private bool _isChecked;
        private bool _isInjured;
        int value;

        public int Value
        {
            get => value;
            // this.value names the field because the setter's implicit value parameter shadows it.
            set => RaiseAndSetIfChanged(ref this.value, value);
        }

        public bool IsInjured
        {
            get => _isInjured;
            set
            {
                // Raises the event even when the new value equals the old one.
                _isInjured = value;
                OnPropertyChanged("IsInjured");
            }
        }

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                _isChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }

        public string FirstName
        {
            get => _firstName;
            set
            {
                _firstName = value;
                OnPropertyChanged("FirstName");
            }
        }

        public string LastName
        {
            get => _lastName;
            set
            {
                _lastName = value;
                OnPropertyChanged("LastName");
            }
        }

        /// <summary>
        /// Declared on this class and raised by OnPropertyChanged; the four name and flag setters
        /// report their changes through it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private Dictionary<string, List<string>>
            _errorLookup = new Dictionary<string, List<string>>();

        void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied to a local so that a handler removed between the null check
            // and the call cannot cause a null invocation.
            var eventHandler = PropertyChanged;
            if (eventHandler == null)
                return;

            eventHandler.Invoke(this,
                new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Named list type for Person rows, with no members of its own.
    /// </summary>
    class DataGridRows : List<Person>
    {
    }
}
