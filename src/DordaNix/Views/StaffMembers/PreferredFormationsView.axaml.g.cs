using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.StaffMembers {

    public partial class PreferredFormationsView : UserControl, IDataContextChangedSource {

        public PreferredFormationsView() {
            InitializeComponent(true);
        }

        public void InitializeComponent(bool loadXaml = true) {
            if (loadXaml) {
                AvaloniaXamlLoader.Load(this);
            }
        }

        event EventHandler IDataContextChangedSource.DataContextChanged {
            add {
                base.DataContextChanged += value;
            }
            remove {
                base.DataContextChanged -= value;
            }
        }
    }
}
