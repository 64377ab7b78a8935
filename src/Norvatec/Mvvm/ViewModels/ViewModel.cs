using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.ContractResolver;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Norvatec.Mvvm.ViewModels
{
    /// <summary>
    /// ViewModels are objects that can be displayed by <see cref="Controls.View"/> objects.
    /// </summary>
    public abstract class ViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets raised whenever a Property of this ViewModel changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Built once per instance by GetJsonContractResolver and shared by saving and loading.
        /// </summary>
        protected PropertyIgnoreSerializerContractResolver jsonResolver;
        private JsonSerializerSettings deserializationSettings;

        /// <summary>
        /// The names of the properties that raised a change since the last reset; recorded only
        /// when the view model tracks its changes.
        /// </summary>
        private readonly HashSet<string> changedProperties = new HashSet<string>();

        /// <summary>
        /// A view model that tracks its changes records every property that raises a change, so
        /// that saving writes only what was edited. The five flags are one setting under the names
        /// the view models pass it by; any of them set turns tracking on.
        /// </summary>
        protected ViewModel(bool trackChangedProperties = false, bool isEditable = false, bool initialize = false, bool isLocalizable = false, bool saveChangesProperties = false)
        {
            if (trackChangedProperties || isEditable || initialize || isLocalizable || saveChangesProperties)
            {
                PropertyChanged += (sender, e) =>
                {
                    if (!string.IsNullOrEmpty(e.PropertyName))
                        changedProperties.Add(e.PropertyName);
                };
            }
        }

        /// <summary>
        /// True when a property changed since the last reset.
        /// </summary>
        public bool HasChangedProperties => changedProperties.Count > 0;

        /// <summary>
        /// Lets go of what a view model holds on to outside itself; one that subscribes to a
        /// service's events overrides it.
        /// </summary>
        public virtual void UnloadViewModel()
        {
        }

        /// <summary>
        /// Runs the action only when the named property changed since the last reset.
        /// </summary>
        internal void ExecuteIfChangedInViewModel(string propertyName, Action action)
        {
            if (changedProperties.Contains(propertyName))
                action();
        }

        /// <summary>
        /// Forgets the recorded changes, after loading or saving.
        /// </summary>
        internal virtual void ResetChangedProperties()
        {
            changedProperties.Clear();
        }

        /// <summary>
        /// Saves one field: when the user edited the property and the game's value (getterAction)
        /// differs from the view model's, setterAction writes the view model's value into the game;
        /// tells whether it wrote.
        /// </summary>
        internal bool ExecuteIfChangedIngame<T>(string propertyName, Func<T> getterAction, Action<T> setterAction, T currentValue)
        {
            if (!changedProperties.Contains(propertyName) || EqualityComparer<T>.Default.Equals(getterAction(), currentValue))
                return false;

            setterAction(currentValue);
            return true;
        }

        /// <summary>
        /// Raised whenever a property inside the ViewModel changes.
        /// </summary>
        /// <typeparam name="TRet">The type of the property.</typeparam>
        /// <param name="backingField">The old value.</param>
        /// <param name="newValue">The new value.</param>
        /// <param name="propertyName">The name of the property.</param>
        protected void RaiseAndSetIfChanged<TRet>(ref TRet backingField, TRet newValue, [CallerMemberName] string propertyName = null)
        {
            // Returns early only when the old value is non-null and equal to the new one. A null
            // backing field always raises, even when the new value is null too. An enum set to its
            // default always raises, even if it is unchanged.
            if (backingField != null && backingField.Equals(newValue) && !IsEnumAndHasDefaultValue(newValue))
                return;
            
            backingField = newValue;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Invokes the PropertyChanged Event.
        /// </summary>
        /// <param name="prop">The name of the property that changed.</param>
        protected void RaisePropertyChanged([CallerMemberName] string prop = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(prop));
        }

        /// <summary>
        /// Gets or creates the <see cref="PropertyIgnoreSerializerContractResolver"/> to deserialize a <see cref="ViewModel"/> to JSON.
        /// </summary>
        /// <returns>A <see cref="PropertyIgnoreSerializerContractResolver"/> with predefined rules for <see cref="ViewModel"/>.</returns>
        protected virtual PropertyIgnoreSerializerContractResolver GetJsonContractResolver()
        {
            // Built on first call only. Later calls, and overrides that call this base, get the
            // same instance and its ignore rules.
            if (jsonResolver == null)
            {
                jsonResolver = new PropertyIgnoreSerializerContractResolver();

                // Game objects, entities and commands are left out, so the saved view state holds
                // only plain settings.
                jsonResolver.IgnoreType(typeof(Address));
                jsonResolver.IgnoreType(typeof(IGameEntity));
                jsonResolver.IgnoreType(typeof(ICommand));
                jsonResolver.IgnoreType(typeof(BaseObject));
            }
            return jsonResolver;
        }

        /// <summary>
        /// Saves the <see cref="ViewModel"/> to JSON.
        /// </summary>
        /// <returns>The JSON representation of the <see cref="ViewModel"/> as a <see cref="string"/></returns>
        internal string SaveToJson()
        {
            // A new settings object is made on every save, but the resolver inside it is the
            // cached one.
            JsonSerializerSettings settings = new JsonSerializerSettings
            {
                ContractResolver = GetJsonContractResolver(),
                Formatting = Formatting.Indented
            };

            return JsonConvert.SerializeObject(this, settings);
        }

        /// <summary>
        /// Loads the <see cref="ViewModel"/> from a JSON.
        /// </summary>
        /// <param name="json">The JSON Data to populate the <see cref="ViewModel"/> with.</param>
        internal void LoadFromJson(string json)
        {
            // Fills this existing instance. Properties missing from the JSON keep their current
            // values.
            JsonConvert.PopulateObject(json, this, GetDeserializationSettings());
        }

        /// <summary>
        /// Gets or creates the <see cref="JsonSerializerSettings"/> for deserialization.
        /// </summary>
        /// <returns>The <see cref="JsonSerializerSettings"/> for deserialization</returns>
        private JsonSerializerSettings GetDeserializationSettings()
        {
            // Cached with the resolver returned on the first call.
            if (deserializationSettings == null)
            {
                deserializationSettings = new JsonSerializerSettings()
                {
                    ContractResolver = GetJsonContractResolver(),
                    ObjectCreationHandling = ObjectCreationHandling.Replace
                };
            }

            return deserializationSettings;
        }

        /// <summary>
        /// Checks if the given generic value is of type enum and equals the default value of that enum.
        /// </summary>
        /// <typeparam name="TRet">The type of the value.</typeparam>
        /// <param name="newValue">The value itself.</param>
        /// <returns>True if the value is enum and the value was the default value.</returns>
        private bool IsEnumAndHasDefaultValue<TRet>(TRet newValue)
        {
            // Non-enum types always return false, so only enums take the default check.
            if (!typeof(TRet).IsEnum) return false;

            // For an enum, default is the member whose value is 0.
            TRet defaultValue = default;
            return defaultValue.Equals(newValue);
        }
    }
}
