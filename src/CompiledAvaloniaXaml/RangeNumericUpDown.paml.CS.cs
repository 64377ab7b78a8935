/*
 * Builds a horizontal StackPanel holding two NumericUpDown boxes with a "-" TextBlock between
 * them, each box bound by TemplateBinding to a RangeNumericUpDown templated parent. Brushes,
 * border thickness and format string flow one way from the parent, while value, increment, minimum
 * and maximum are two-way. The first box edits LowerValue and the second HigherValue, and both
 * share the parent's limits.
 */
using System;
using System.ComponentModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Layout;
using DordaNix.Controls;

namespace CompiledAvaloniaXaml
{
    internal partial class XamlNamespaceProviders
    {
        private class RangeNumericUpDownBuilder
        {
            public static object Build(IServiceProvider serviceProvider)
            {
                var panel = new StackPanel();
                ((ISupportInitialize)panel).BeginInit();
                panel.Orientation = Orientation.Horizontal;
                panel.Spacing = 5d;

                // The order of the adds sets the layout from left to right: lower box, separator,
                // higher box.
                AddUpDown(panel, RangeNumericUpDown.LowerValueProperty);

                var separator = new TextBlock();
                ((ISupportInitialize)separator).BeginInit();
                panel.Children.Add(separator);
                separator.Text = "-";
                separator.VerticalAlignment = VerticalAlignment.Center;
                ((ISupportInitialize)separator).EndInit();

                AddUpDown(panel, RangeNumericUpDown.HigherValueProperty);

                ((ISupportInitialize)panel).EndInit();
                return panel;
            }

            /// <summary>
            /// Creates one box, appends it to the panel and binds it; valueProperty chooses which
            /// end of the range the box edits.
            /// </summary>
            private static void AddUpDown(StackPanel panel, AvaloniaProperty valueProperty)
            {
                var upDown = new NumericUpDown();
                ((ISupportInitialize)upDown).BeginInit();
                panel.Children.Add(upDown);
                upDown.Bind(NumericUpDown.FormatStringProperty, Template(RangeNumericUpDown.FormatStringProperty));
                upDown.Bind(TemplatedControl.BorderBrushProperty, Template(TemplatedControl.BorderBrushProperty));
                upDown.Bind(TemplatedControl.BorderThicknessProperty, Template(TemplatedControl.BorderThicknessProperty));
                upDown.Bind(TemplatedControl.BackgroundProperty, Template(TemplatedControl.BackgroundProperty));
                upDown.Bind(TemplatedControl.ForegroundProperty, Template(TemplatedControl.ForegroundProperty));
                // Two-way, so typing or spinning in the box writes back to the parent's value
                // property.
                upDown.Bind(NumericUpDown.ValueProperty, TwoWayTemplate(valueProperty));
                upDown.Bind(NumericUpDown.IncrementProperty, TwoWayTemplate(RangeNumericUpDown.IncrementProperty));
                // The limits are two-way too, so a limit written back from either box reaches the
                // parent and, through it, the other box.
                upDown.Bind(NumericUpDown.MaximumProperty, TwoWayTemplate(RangeNumericUpDown.MaximumProperty));
                upDown.Bind(NumericUpDown.MinimumProperty, TwoWayTemplate(RangeNumericUpDown.MinimumProperty));
                ((ISupportInitialize)upDown).EndInit();
            }

            private static IBinding Template(AvaloniaProperty property)
            {
                // ProvideValue turns the TemplateBinding into the IBinding that Bind accepts.
                return new TemplateBinding(property).ProvideValue();
            }

            private static IBinding TwoWayTemplate(AvaloniaProperty property)
            {
                return new TemplateBinding(property) { Mode = BindingMode.TwoWay }.ProvideValue();
            }
        }
    }
}
