using System.IO;
using System.Security.Permissions;
using System.Windows.Input;
using Norvatec.Framework;
using ReactiveUI;

namespace Norvatec.Mvvm.ViewModels.Activation
{
	/// <summary>
	/// Step for picking a license file; Next is enabled only while the path names an existing file.
	/// </summary>
	internal class SelectActivationFileViewModel : BaseActivationViewModel
	{
		private string licenseFilePath;
		private string errorMessage;
		
		public SelectActivationFileViewModel()
		{
			IsNextEnabled = false;
			IsPreviousEnabled = true;
		}

		public delegate void Del(string message);

		/// <summary>
		/// Gets or sets the BrowseLicenseFileCommand property. This data bound property indicates the command
		/// to invoke to browse for a license file on disk 
		/// </summary>
		public ICommand BrowseLicenseFileCommand { get; set; }

		/// <summary>
		/// Gets or sets the LicenseFilePath property. This observable property indicates 
		/// the application license file that has been selected
		/// </summary>
		public string LicenseFilePath
		{
			get { return licenseFilePath; }
			set
			{
                this.RaiseAndSetIfChanged(ref licenseFilePath, value);
				// Runs on every assignment, even an unchanged value, so the disk is checked again
				// each time.
				IsNextEnabled = CanProceed();
			}
		}
		/// <summary>
		/// Gets or sets the ErrorMessage property. This observable property indicates 
		/// any error message
		/// </summary>
		public string ErrorMessage
		{
			get { return errorMessage; }
			set { this.RaiseAndSetIfChanged(ref errorMessage, value); }
		}
		
		public override bool CanProceed()
		{
			// A null or empty path, or a file missing at check time, blocks proceeding.
			if(string.IsNullOrEmpty(LicenseFilePath) || !File.Exists(LicenseFilePath))
				return false;
            return true;
		}
	}
}
