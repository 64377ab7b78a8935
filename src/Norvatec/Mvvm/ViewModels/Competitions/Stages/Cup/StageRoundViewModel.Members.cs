using Norvatec.Framework.Logging;

namespace Norvatec.Mvvm.ViewModels.Competitions.Stages.Cup;

internal partial class StageRoundViewModel
{
    private static IFmrteLogger Log => FrameworkLog.GeneralLogger;
}
