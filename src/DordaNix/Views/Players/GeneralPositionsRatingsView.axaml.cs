/*
 * Loads its XAML markup when constructed and forwards the interface's DataContextChanged event to
 * the inherited Avalonia event.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Players;
/// <summary>
/// A reusabile/generic control that renders the general/designated positions 
/// of a player
/// </summary>
public class GeneralPositionsRatingsView : UserControl, IDataContextView
{
   public GeneralPositionsRatingsView()
   {
      this.InitializeComponent();
   }
   /// <summary>
   /// Passing false skips the markup load, leaving the control without its XAML-defined content.
   /// </summary>
   public void InitializeComponent(bool loadXaml = true)
   {
      if(loadXaml)
      {
         AvaloniaXamlLoader.Load(this);
      }
   }

   /// <summary>
   /// Handlers added through the interface attach to the base event, so they fire whenever the
   /// control's data context changes.
   /// </summary>
   event EventHandler IDataContextView.DataContextChanged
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
}
