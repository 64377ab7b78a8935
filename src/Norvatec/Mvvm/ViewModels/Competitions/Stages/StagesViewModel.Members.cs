using Norvatec.Framework.Logging;

namespace Norvatec.Mvvm.ViewModels.Competitions.Stages
{
    internal partial class StagesViewModel
    {
        private static IFmrteLogger Logger => FrameworkLog.GeneralLogger;
    }
}
