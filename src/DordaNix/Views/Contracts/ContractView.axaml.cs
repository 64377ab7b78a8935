/*
 * Avalonia control that loads its XAML markup when constructed and exposes DataContextChanged
 * through IUiElement's VisualDataContextChanged event.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Norvatec.Framework;
using DordaNix.Localization;
using System;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Contracts;

public class ContractView : UserControl, IUiElement
{
    public ContractView()
        => InitializeComponent();

    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
            AvaloniaXamlLoader.Load(this);
    }

    /// <summary>
    /// Handlers are forwarded to DataContextChanged, so subscribing through an IUiElement reference
    /// behaves the same as subscribing to DataContextChanged directly.
    /// </summary>
    event EventHandler IUiElement.VisualDataContextChanged
    {
        add => DataContextChanged += value;
        remove => DataContextChanged -= value;
    }
}
