/*
 * Avalonia user control, marked with IView, whose constructor only builds its layout from the
 * paired markup.
 */
#nullable enable

namespace DordaNix.Views.Settings.Exporters
{
    using global::Avalonia.Controls;

    using AsyncAwaitBestPractices;

    
    using Norvatec.Mvvm.ViewModels.Settings;
    using Norvatec.Mvvm.ViewModels.Settings.Exporters;

    public partial class ExporterSettingsView : UserControl, IView
    {
        public ExporterSettingsView()
        {
            // Without this call the control's declared children are never created.
            this.InitializeComponent();
        }
    }
}
