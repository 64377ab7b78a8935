/*
 * Avalonia user control whose constructor only builds its content from the paired markup.
 */
using Avalonia.Controls;
using Avalonia.Media;
namespace DordaNix.Views.UserAccount;

public partial class UserProfileView : UserControl
{
	
	public UserProfileView()
	{
		InitializeComponent();
	}
}
