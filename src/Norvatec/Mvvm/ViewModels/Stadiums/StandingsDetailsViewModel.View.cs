namespace Norvatec.Mvvm.ViewModels.Stadiums {
    public partial class StandingsDetailsViewModel {
        /// <summary>
        /// Builds one view model per stand of the stadium, and listens to each so that Capacity is
        /// raised again when a stand changes. The stands of an earlier load stop being listened to.
        /// </summary>
        public void LoadView() {
            UnregisterStandViewModelEvents(this.TopLeftCornerStand);
            UnregisterStandViewModelEvents(this.TopRightCornerStand);
            UnregisterStandViewModelEvents(this.BottomLeftCornerStand);
            UnregisterStandViewModelEvents(this.BottomRightCornerStand);
            UnregisterStandViewModelEvents(this.TopStand);
            UnregisterStandViewModelEvents(this.LeftStand);
            UnregisterStandViewModelEvents(this.RightStand);
            UnregisterStandViewModelEvents(this.BottomStand);

            if (this.stadiumDetails == null) {
                return;
            }

            this.TopLeftCornerStand = CreateStandViewModel(this.stadiumDetails.TopLeftCornerStand);
            this.TopRightCornerStand = CreateStandViewModel(this.stadiumDetails.TopRightCornerStand);
            this.BottomLeftCornerStand = CreateStandViewModel(this.stadiumDetails.BottomLeftCornerStand);
            this.BottomRightCornerStand = CreateStandViewModel(this.stadiumDetails.BottomRightCornerStand);
            this.TopStand = CreateStandViewModel(this.stadiumDetails.TopStand);
            this.LeftStand = CreateStandViewModel(this.stadiumDetails.LeftStand);
            this.RightStand = CreateStandViewModel(this.stadiumDetails.RightStand);
            this.BottomStand = CreateStandViewModel(this.stadiumDetails.BottomStand);

            RaisePropertyChanged(nameof(Capacity));
        }

        /// <summary>
        /// Writes every stand back. Stands not yet loaded are skipped.
        /// </summary>
        public string SaveViewChanges() {
            this.TopLeftCornerStand?.SaveViewChanges();
            this.TopRightCornerStand?.SaveViewChanges();
            this.BottomLeftCornerStand?.SaveViewChanges();
            this.BottomRightCornerStand?.SaveViewChanges();
            this.TopStand?.SaveViewChanges();
            this.LeftStand?.SaveViewChanges();
            this.RightStand?.SaveViewChanges();
            this.BottomStand?.SaveViewChanges();
            return string.Empty;
        }

        private StandViewModel CreateStandViewModel(Norvatec.Framework.GameObjects.StadiumStand stand) {
            var standViewModel = new StandViewModel(stand);
            standViewModel.PropertyChanged += Stand_PropertyChanged;
            return standViewModel;
        }
    }
}
