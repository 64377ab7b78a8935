namespace DordaNix
{
    public partial class App
    {
        /// <summary>
        /// The dialog service of the main window, under the name the staff knowledge list uses.
        /// </summary>
        internal static IDialogService MainWindowItemsController => CacheHolder.Cache;
    }
}
