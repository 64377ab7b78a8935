using ReactiveUI;

namespace Norvatec.Mvvm.ViewModels.Activation
{
	/// <summary>
	/// Step for choosing online, offline or file-based activation, plus an optional
	/// protected-feature message.
	/// </summary>
	public class SelectActivationTypeViewModel : BaseActivationViewModel
	{
		/// <summary>
		/// The three flags are independent; this class does not make them mutually exclusive.
		/// </summary>
		private bool isOnlineActivation;
		private bool isOfflineActivation;
		private bool isActivationWithFile;
        private bool showProtectedFeatureMessage;

		/// <summary>
		/// Gets or sets the IsOnlineActivation property. This observable property indicates if 
		/// activation should be performed over internet 
		/// </summary>
		public bool IsOnlineActivation
		{
			get { return isOnlineActivation; }
			set { this.RaiseAndSetIfChanged(ref isOnlineActivation, value); }
		}
		
		/// <summary>
		/// Gets or sets the IsOfflineActivation property. This observable property indicates if 
		/// offline activation activation should be performed
		/// </summary>
		public bool IsOfflineActivation
		{
			get { return isOfflineActivation; }
			set { this.RaiseAndSetIfChanged(ref isOfflineActivation, value); }
		}

        /// <summary>
        /// Gets or sets the IsActivationWithFile property. This observable property indicates if 
        /// software should be activated with activation file
        /// </summary>
        public bool IsActivationWithFile
		{
			get { return isActivationWithFile;  }
			set { this.RaiseAndSetIfChanged(ref isActivationWithFile, value); }
		}

		/// <summary>
		/// Gets or sets the ShowProtectedFeatureMessage property. This observable property indicates if 
		/// it should show message regarding protected feature
		/// </summary>
		public bool ShowProtectedFeatureMessage
        {
            get { return showProtectedFeatureMessage; }
            set { this.RaiseAndSetIfChanged(ref showProtectedFeatureMessage, value); }
        }
	}
}
