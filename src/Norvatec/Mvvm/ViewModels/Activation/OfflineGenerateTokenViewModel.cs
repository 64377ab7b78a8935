using System;
using System.Windows.Input;
using Norvatec.Framework;
using Norvatec.Framework.Logging;
using ReactiveUI;

namespace Norvatec.Mvvm.ViewModels.Activation
{
	/// <summary>
	/// Offline activation step that turns a license key into an activation token; Next stays
	/// disabled throughout this step.
	/// </summary>
	internal class OfflineGenerateTokenViewModel : BaseActivationViewModel
	{
		private string token;
		private bool isGeneratingToken = false;
		private readonly ILicensingService licenseManager;

		public OfflineGenerateTokenViewModel()
		{
			licenseManager = FrameworkHost.GetHost();

			IsPreviousEnabled = true;
			IsNextEnabled = false;
			IsGeneratingToken = true;
			CopyToClipboardCommand = new RelayCommand(CopyToClipboard, true);
		}

		public ICommand CopyToClipboardCommand { get; private set; }

		/// <summary>
		/// Gets or sets the Token property. This observable property indicates 
		/// the token 
		/// </summary>
		public string Token
		{
			get { return token; }
			set { this.RaiseAndSetIfChanged(ref token, value); }
		}

		/// <summary>
		/// Gets or sets the IsGeneratingToken property. This observable property 
		/// indicates if a token is being generated.
		/// </summary>
		public bool IsGeneratingToken
		{
			get { return isGeneratingToken; }
            set { this.RaiseAndSetIfChanged(ref isGeneratingToken, value); }
		}

		/// <summary>
		/// Generates an offline token for a given license key
		/// </summary>
		/// <param name="licenseKey">License key</param>
		internal void GenerateToken(string licenseKey)
		{
			try
			{
				IsNextEnabled = false;

				IsGeneratingToken = true;

				// Surrounding whitespace is removed before the key reaches the licensing service;
				// a null key throws here and is only logged.
				licenseKey = licenseKey.Trim();

				// Generation runs on a thread-pool task, so this call returns at once and Token is
				// set later.
				System.Threading.Tasks.Task.Run(() =>
				{
					Token =
						licenseManager.GenerateOfflineActivationToken(licenseKey);
				});
			}
			catch (Exception exception)
			{
				FrameworkLog.GeneralLogger.Error(exception);
			}
		}

		private void CopyToClipboard()
		{
			// Uses the clipboard session that MainWindow creates when it loads.
			SessionHolder.Session.SetText(token);
		}
	}
}
