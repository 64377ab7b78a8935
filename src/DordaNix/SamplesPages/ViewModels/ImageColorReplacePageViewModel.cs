/*
 * Holds hex colour strings and an image index for a colour-replacement sample. Each Change method
 * opens the shared color picker with the current colour and a callback that writes the chosen
 * colour back through the matching property setter. The image index is moved one step at a time by
 * PreviousImage and NextImage.
 */
using Avalonia.Media;
using Norvatec.Mvvm.ViewModels;
using System;
using System.Windows.Input;

namespace DordaNix.SamplesPages.ViewModels
{
    class ImageColorReplacePageViewModel : ViewModel
    {
        public string ForegroundColor
        {
            get => foregroundColor;
            set => RaiseAndSetIfChanged(ref foregroundColor, value);
        }

        public string BackgroundColor
        {
            get => backgroundColor;
            set => RaiseAndSetIfChanged(ref backgroundColor, value);
        }

        public string OutlineColor
        {
            get => outlineColor;
            set => RaiseAndSetIfChanged(ref outlineColor, value);
        }

        /// <summary>
        /// No range is enforced here, so PreviousImage from 0 gives -1 and NextImage has no upper
        /// limit.
        /// </summary>
        public int ImageNumber
        {
            get => imageNumber;
            set => RaiseAndSetIfChanged(ref imageNumber, value);
        }

        public ICommand ChangeForegroundColorCommand { get; set; }
        public ICommand ChangeBackgroundColorCommand { get; set; }
        public ICommand ChangeOutlineColorCommand { get; set; }
        public ICommand PreviousImageCommand { get; set; }
        public ICommand NextImageCommand { get; set; }

        private void PreviousImage()
        {
            ImageNumber--;
        }

        private void NextImage()
        {
            ImageNumber++;
        }

        /// <summary>
        /// The lambda captures this view model, so the picker's result lands on ForegroundColor
        /// whenever the callback runs.
        /// </summary>
        private void ChangeForegroundColor()
        {
            CacheHolder.Cache.ShowColorPicker(ForegroundColor,
                new Action<string>(newColor => ForegroundColor = newColor));
        }

        private void ChangeBackgroundColor()
        {
            CacheHolder.Cache.ShowColorPicker(BackgroundColor,
                new Action<string>(newColor => BackgroundColor = newColor));
        }

        /// <summary>
        /// Passes the string overload below as a method group; the effect is the same as the
        /// lambdas used for the other two colours.
        /// </summary>
        private void ChangeOutlineColor()
        {
            CacheHolder.Cache.ShowColorPicker(OutlineColor,
                new Action<string>(ChangeOutlineColor));
        }

        /// <summary>
        /// Callback target for the color picker; the new value goes through the property setter
        /// rather than the field.
        /// </summary>
        private void ChangeOutlineColor(string newColor)
        {
            OutlineColor = newColor;
        }

        private string foregroundColor;
        private string backgroundColor;
        private string outlineColor;
        private int imageNumber;
    }
}
