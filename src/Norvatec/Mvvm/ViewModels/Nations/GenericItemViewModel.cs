using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Nations
{
    /// <summary>
    /// ViewModel used to display an item retrieved in an advanced search.
    /// </summary>
    internal class GenericItemViewModel : ViewModel
    {
        private string name;
        /// <summary>
        /// Creates a new instance of <c>GenericItemViewModel</c> class.
        /// </summary>
        /// <param name="name">Item name.</param>
        /// <param name="baseObject">Base object reference.</param>
        public GenericItemViewModel(string name, BaseObject baseObject)
        {
            Name = name;
            // The setter is private and only this constructor assigns it, so BaseObject stays
            // fixed after construction.
            BaseObject = baseObject;
        }

        #region Properties
        /// <summary>
        /// Gets or sets name of the object.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref name, value);
            }
        }

        /// <summary>
        /// Gets base object reference.
        /// </summary>
        public BaseObject BaseObject
        {
            get; private set;
        }

        #endregion

        /// <summary>
        /// Returning Name lets controls that show the object directly display the item's name. This
        /// returns null when Name is null.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
