using System;

namespace Norvatec.Mvvm.ViewModels
{
    /// <summary>
    /// Saves a view model's values (its filters or its mass-edit values) to a JSON file the user
    /// picks, and reads them back; the advanced search and the mass edit both use it.
    /// </summary>
    internal static class ViewModelFileExtensions
    {
        internal static void SaveToFile(this ViewModel viewModel, string title, string fileName)
        {
            if (viewModel == null)
            {
                return;
            }

            CacheHolder.Cache.ShowSaveFileDialog(title, fileName, "json", "json", path =>
            {
                try
                {
                    System.IO.File.WriteAllText(path, viewModel.SaveToJson());
                }
                catch (Exception ex)
                {
                    FrameworkLog.GeneralLogger.Error(ex, "The values could not be saved to " + path);
                }
            });
        }

        /// <summary>
        /// Values missing from the file keep their current setting.
        /// </summary>
        internal static void LoadFromFile(this ViewModel viewModel, string title)
        {
            if (viewModel == null)
            {
                return;
            }

            CacheHolder.Cache.ShowOpenFileDialog(title, string.Empty, "json", paths =>
            {
                if (paths == null || paths.Length == 0)
                {
                    return;
                }

                try
                {
                    viewModel.LoadFromJson(System.IO.File.ReadAllText(paths[0]));
                }
                catch (Exception ex)
                {
                    FrameworkLog.GeneralLogger.Error(ex, "The values could not be loaded from " + paths[0]);
                }
            });
        }
    }
}
