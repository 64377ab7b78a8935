/*
 * A header view model preset with placeholder subtitle texts, both marked visible, for design-time
 * display.
 */
using Norvatec.Mvvm.ViewModels;

namespace DordaNix.SamplesPages.ViewModels
{
    public class DesignFmrteHeaderViewModel : FmrteHeaderViewModel
    {
        public DesignFmrteHeaderViewModel()
        {
            SubTitle1 = "Subtitle 1";
            SubTitle2 = "Subtitle 2";
            IsSubTitle1Visible = true;
            IsSubTitle2Visible = true;
        }
    }
}
