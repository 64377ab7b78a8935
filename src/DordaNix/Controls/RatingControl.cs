/*
 * A templated star-rating control that exposes a star count, a committed Value and a hover
 * PreviewValue, and builds the sequence of star numbers that the template's items control renders.
 * Once the template is applied, it hooks pointer move and release on the presenter part. Moving
 * over a star sets PreviewValue and releasing sets Value, as a whole or half star depending on
 * which half of the star path is hit. Changing NumberOfStars rebuilds that sequence through
 * OnPropertyChanged, and binding errors on Value are shown as this control's validation errors.
 */
using System;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Metadata;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Input;
using Avalonia.VisualTree;

namespace DordaNix.Controls
{
    [TemplatePart("PART_StarsPresenter", typeof(ItemsControl))]
    public class RatingControl : TemplatedControl
    {
        /// <summary>
        /// Stays null until OnApplyTemplate finds the part, and stays null if the template lacks
        /// it, so pointer handling only works with that part present.
        /// </summary>
        private ItemsControl _starsPresenter = null!;
        private double _value;
        private double _previewValue;

        /// <summary>
        /// Coercion raises any value below 1 to 1, so 0 or -3 both give a single star.
        /// </summary>
        public static readonly StyledProperty<int> NumberOfStarsProperty = AvaloniaProperty.Register<RatingControl, int>(
            nameof(NumberOfStars), defaultValue: 5, coerce: CoerceNumberOfStars);

        public static readonly DirectProperty<RatingControl, double> ValueProperty = AvaloniaProperty.RegisterDirect<RatingControl, double>(
            "Value", o => o.Value, (o, v) => o.Value = v, defaultBindingMode: Avalonia.Data.BindingMode.TwoWay, enableDataValidation: true);

        public static readonly DirectProperty<RatingControl, double> PreviewValueProperty =
            AvaloniaProperty.RegisterDirect<RatingControl, double>(
                "PreviewValue", o => o.PreviewValue, (o, v) => o.PreviewValue = v,
                defaultBindingMode: Avalonia.Data.BindingMode.TwoWay, enableDataValidation: true);

        public static readonly DirectProperty<RatingControl, System.Collections.Generic.IEnumerable<int>> StarsProperty =
            AvaloniaProperty.RegisterDirect<RatingControl, System.Collections.Generic.IEnumerable<int>>(
                "Stars", o => o.Stars, defaultBindingMode: Avalonia.Data.BindingMode.OneWay);

        /// <summary>
        /// Matches the default of five stars, and the constructor recomputes it from NumberOfStars.
        /// </summary>
        private System.Collections.Generic.IEnumerable<int> _stars = System.Linq.Enumerable.Range(1, 5);

        public RatingControl()
        {
            UpdateStars();
        }

        public int NumberOfStars
        {
            get => GetValue(NumberOfStarsProperty);
            set => SetValue(NumberOfStarsProperty, value);
        }

        private static int CoerceNumberOfStars(AvaloniaObject sender, int value)
        {
            return (value < 1 ? 1 : value);
        }

        public double Value
        {
            get => _value;
            set => SetAndRaise(ValueProperty, ref _value, value);
        }

        public double PreviewValue
        {
            get => _previewValue;
            set => SetAndRaise(PreviewValueProperty, ref _previewValue, value);
        }

        public System.Collections.Generic.IEnumerable<int> Stars
        {
            get => _stars;
            private set => SetAndRaise(StarsProperty, ref _stars, value);
        }

        private void UpdateStars()
        {
            // Star numbers are 1-based, so 3 stars give 1, 2, 3; the pointer handlers expect a
            // star path's DataContext to be one of these numbers.
            Stars = System.Linq.Enumerable.Range(1, NumberOfStars);
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            if (change.Property == NumberOfStarsProperty)
            {
                UpdateStars();
            }
        }

        protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
        {
            base.OnApplyTemplate(e);

            // Detaches from the previous template's presenter so that re-templating does not leave
            // handlers on the old part.
            if (_starsPresenter is not null)
            {
                _starsPresenter.PointerReleased -= StarsPresenter_PointerReleased;
                _starsPresenter.PointerMoved -= StarsPresenter_PointerMoved;
            }

            _starsPresenter = e.NameScope.Find("PART_StarsPresenter") as ItemsControl;

            if (_starsPresenter is not null)
            {
                _starsPresenter.PointerReleased += StarsPresenter_PointerReleased;
                _starsPresenter.PointerMoved += StarsPresenter_PointerMoved;
            }
        }

        private void StarsPresenter_PointerMoved(object? sender, PointerEventArgs e)
        {
            // Directly over a star path, the preview follows that star's index, whole or half.
            if (e.Source is Path path && path.DataContext is int index)
            {
                var position = e.GetPosition(path);

                var (previewValue, _) = GetStarValue(path, index, position);
                PreviewValue = previewValue;
            }
            else if (e.Source is StackPanel panel)
            {
                // Over the panel between stars, the code steps down from NumberOfStars in
                // half-star steps and takes the first step whose end point, step times star width,
                // lies left of the pointer. For example, with width 20, 5 stars and X=55, it
                // checks 100, 90, 80, 70, 60 and 50, so the preview becomes 2.5. At X of 10 or
                // less, nothing is set.
                var position = e.GetPosition(panel);
                var starPath = panel.FindDescendantOfType<Path>();

                if (starPath is not null)
                {
                    // The first star's Width serves as the width of every star, and spacing
                    // between stars is not counted.
                    var starWidth = starPath.Width;

                    for (double i = NumberOfStars; i >= 1; i -= 0.5)
                    {
                        var x = i * starWidth;
                        if (position.X > x)
                        {
                            PreviewValue = i;
                            break;
                        }
                    }
                }
            }
        }

        private bool ShowHalfStar(Path path, Point p, int position)
        {
            // A point left of the path's midpoint means a half star; with Width 20, X=7 is half
            // and X=12 is whole.
            double xCoord = path.Width / 2.0;

            return p.X < xCoord;
        }

        protected override void UpdateDataValidation(AvaloniaProperty property, Avalonia.Data.BindingValueType state, Exception? error)
        {
            base.UpdateDataValidation(property, state, error);
            if (property == ValueProperty)
            {
                // Shows Value's binding error on this control, and a null error clears it.
                Avalonia.Controls.DataValidationErrors.SetError(this, error);
            }
        }

        private void StarsPresenter_PointerReleased(object? sender, PointerReleasedEventArgs e)
        {
            if (e.Source is Path path)
            {
                if (path.DataContext is int index)
                {
                    var position = e.GetPosition(path);
                    var (value, _) = GetStarValue(path, index, position);
                    Value = value;
                }
                else
                {
                    // A release on a path whose DataContext is not an int resets the rating to
                    // zero.
                    Value = 0;
                }
            }
        }

        private (double position, bool half) GetStarValue(Path path, int index, Point point)
        {
            // For star 3, a point on the left half yields 2.5 and a point on the right half yields
            // 3.
            if (ShowHalfStar(path, point, index))
            {
                return (index - 0.5, true);
            }

            return (index, false);
        }
    }
}
