/*
 * A settings user control that exposes its inherited data-context-changed event through the
 * IDataContextView interface.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using System;

namespace DordaNix.Views.Settings.Columns;

public partial class ColumnSettingsView : UserControl, IDataContextView
{
	public ColumnSettingsView()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Explicit implementation, so interface subscribers attach to the base control's event.
	/// </summary>
	event EventHandler IDataContextView.DataContextChanged
	{
		add => base.DataContextChanged += value;
		remove => base.DataContextChanged -= value;
	}
}
