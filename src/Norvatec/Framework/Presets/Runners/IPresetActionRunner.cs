using Norvatec.Framework.Presets.Actions;

namespace Norvatec.Framework.Presets.Runners;

interface IPresetActionRunner
{
    /// <summary>
    /// ExecuteAction's pair compares work done to work found, e.g. (3, 5) means three of five
    /// actions executed.
    /// </summary>
    bool CanExecuteAction(IPresetAction action);
    /// <summary>
    /// Executes the action
    /// </summary>
    /// <param name="action">The action being executed</param>
    /// <param name="targets">The collection of targets to apply the action</param>
    /// <returns>The ExecutedActions and AllActions found.</returns>
    (int ExecutedActions, int AllActions) ExecuteAction(IPresetAction action, IEnumerable<object> targets);
}
