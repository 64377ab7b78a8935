/*
 * Avalonia user control that loads its markup when constructed and exposes the base
 * data-context-changed event through IDataContextAware.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using System;

namespace DordaNix.Views.StaffMembers;

public class StaffRatingView : UserControl, IDataContextAware
{
	public StaffRatingView()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Handlers are forwarded to the base event rather than stored here.
	/// </summary>
	event EventHandler? IDataContextAware.DataContextChanged
	{
		add
		{
			base.DataContextChanged += value;
		}
		remove
		{
			base.DataContextChanged -= value;
		}
	}

	/// <summary>
	/// Passing false skips loading the markup.
	/// </summary>
	public void InitializeComponent(bool loadXaml = true)
	{
		if (loadXaml)
		{
			AvaloniaXamlLoader.Load(this);
		}
	}
}
