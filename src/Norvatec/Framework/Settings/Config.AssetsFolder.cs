namespace Norvatec.Framework.Settings
{
    public partial class Config
    {
        /// <summary>The Assets folder beside the program, where the image assets lie.</summary>
        public static string AssetsFolderPath => AppPaths.AssetsFolder;
    }
}
