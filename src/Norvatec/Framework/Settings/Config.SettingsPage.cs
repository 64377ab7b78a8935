using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Norvatec.Framework.Settings
{
    /// <summary>
    /// What the settings page's parts read and write beyond the older settings view: the general
    /// choices, the exporters' and the freezer's attribute choices, kept in config.xml.
    /// </summary>
    public partial class Config
    {
        /// <summary>
        /// The shared settings, AppPaths.Current, under the name the settings page's parts use.
        /// </summary>
        public static Config Current => AppPaths.Current;

        private FmrteTheme? theme;

        /// <summary>
        /// The chosen theme. The program tells only dark from light (UseDarkTheme), so a stored
        /// theme that no longer agrees with it (after a reset) reads as the orange one of that kind.
        /// </summary>
        public FmrteTheme Theme
        {
            get
            {
                var stored = theme ?? FmrteTheme.OrangeLight;
                return IsDark(stored) == UseDarkTheme ? stored : (UseDarkTheme ? FmrteTheme.OrangeDark : FmrteTheme.OrangeLight);
            }
            set
            {
                theme = value;
                UseDarkTheme = IsDark(value);
            }
        }

        /// <summary>
        /// The name of the chosen currency, the one entry of Currencies that Currency gives.
        /// </summary>
        [XmlIgnore]
        public string SelectedCurrencyName
        {
            get => currencyName;
            set => currencyName = value;
        }

        public bool ExperimentalFeatures { get; set; }

        public bool DontChangeTitleBarColors { get; set; }

        public bool ApplyPresetsToHighlightedAttributesOnly { get; set; }

        public bool HighlightBestRoleDutyAutomatically { get; set; }

        public bool ReloadTransfersWhenOpeningFutureTransfers { get; set; }

        /// <summary>
        /// The attributes that exports of players and of staff leave out.
        /// </summary>
        public ExporterSettingsContainer Exporters { get; set; } = new ExporterSettingsContainer();

        /// <summary>
        /// The attributes the freezer leaves alone or lets increase, for players and for staff, as
        /// the freezer settings page edits them (the snapshot's "Group.Attribute" names).
        /// </summary>
        public FreezerSettingsContainer Freezer { get; set; } = new FreezerSettingsContainer();

        /// <summary>
        /// Hands the freezer settings to the freezer, which reads its ignore lists.
        /// </summary>
        internal void ApplyFreezerSettings()
        {
            FreezerIgnorePlayerAttributes = Freezer.Player.AttributesToIgnore.ToList();
            FreezerIgnoreStaffAttributes = Freezer.Staff.AttributesToIgnore.ToList();
        }

        private static bool IsDark(FmrteTheme value) => value is FmrteTheme.OrangeDark or FmrteTheme.PurpleDark;
    }
}
