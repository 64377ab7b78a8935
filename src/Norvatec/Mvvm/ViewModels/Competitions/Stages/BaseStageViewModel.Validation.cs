using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.Logging;
using Norvatec.Framework.Validations;

namespace Norvatec.Mvvm.ViewModels.Competitions.Stages;

internal abstract partial class BaseStageViewModel
{
    protected static IFmrteLogger Log => FrameworkLog.GeneralLogger;

    /// <summary>
    /// Acts on the checks before a save: any error is shown and nothing runs; warnings are shown
    /// as a question, and actionDespiteWarnings runs with their text when the user answers yes;
    /// with neither, action runs.
    /// </summary>
    protected void ShowValidationMessagesAndOrExecuteAction(List<ValidationResult> validationResults, Action action, Action<string> actionDespiteWarnings)
    {
        var separator = Environment.NewLine + Environment.NewLine;
        var errors = validationResults.Where(x => x.Result == ValidationResultType.Error).Select(x => x.Message).ToList();
        if (errors.Any())
        {
            ErrorDialogs.ShowError(string.Join(separator, errors));
            return;
        }

        var warnings = validationResults.Where(x => x.Result == ValidationResultType.Warning).Select(x => x.Message).ToList();
        if (!warnings.Any())
        {
            action();
            return;
        }

        var warningMessage = string.Join(separator, warnings);
        var question = Tr("Common/DoYouWantToContinue", "Do you want to continue?");
        ErrorDialogs.ShowDialog(Tr("Common/Warning", "Warning"), warningMessage + separator + question, DialogButtons.YesNo, options =>
        {
            if (options.Yes) actionDespiteWarnings(warningMessage);
        });
    }
}
