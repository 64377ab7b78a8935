namespace Norvatec.Mvvm.ViewModels
{
    public partial class FmrteHeaderViewModel
    {
        /// <summary>
        /// The header of a window of its own: its background in the given colour, and the
        /// editor's title when showDefaultTitle is set (else no title).
        /// </summary>
        public FmrteHeaderViewModel(string defaultColor, bool showDefaultTitle) : this()
        {
            Colors = new FmrteHeaderColorViewModel { Background = defaultColor, Foreground = defaultColors.Foreground, Outline = defaultColors.Outline };
            if (!showDefaultTitle)
            {
                Title = string.Empty;
            }
        }

        /// <summary>The editor's own title and colours, with no subtitles.</summary>
        internal void SetDefaultHeader()
        {
            Title = defaultTitle;
            Colors = defaultColors;
            SetSubTitle1(null, null);
            SetSubTitle2(null, null);
        }

        /// <summary>
        /// A subtitle shows its text and, when clicked, opens the object it refers to; an empty
        /// text hides it.
        /// </summary>
        internal void SetSubTitle1(string text, object reference)
        {
            SubTitle1 = text;
            subTitle1Reference = reference;
            IsSubTitle1Visible = !string.IsNullOrEmpty(text);
        }

        internal void SetSubTitle2(string text, object reference)
        {
            SubTitle2 = text;
            subTitle2Reference = reference;
            IsSubTitle2Visible = !string.IsNullOrEmpty(text);
        }
    }
}
