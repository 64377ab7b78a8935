using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Logging;
using Norvatec.Framework.Managers;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Framework.Presets.Enums;
using Norvatec.Framework.Presets.Helpers;
using Norvatec.Framework.Presets.Runners;
using Norvatec.Framework.Presets.Targets;
using Norvatec.Framework.Presets.Interfaces;
using Norvatec.Framework.Settings;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.IO;
using System.Linq;
using FrozenItemsManager = FreezeManager;

namespace Norvatec.Framework.Presets
{
    /// <summary>
    /// PresetManager used to store, add, edit and remove the available presets.
    /// </summary>
    internal class PresetManager : IPresetManager
    {
        private const string PresetFileExtension = "json";
        private static IPresetManager instance;
        private GameContext gameContext;
        private List<IPresetActionRunner> actionRunners;
        private ITargetLocator targetLocator;
        private List<Preset> availablePresets;

        /// <summary>
        /// Occurs when [presets updated].
        /// </summary>
        public event EventHandler<EventArgs> PresetsUpdated;

        /// <summary>
        /// Initializes a new instance of the <see cref="PresetManager"/> class.
        /// </summary>
        public PresetManager()
            : this(new GameContextTargetLocator(null))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PresetManager"/> class.
        /// </summary>
        /// <param name="targetLocator">The target locator.</param>
        public PresetManager(ITargetLocator targetLocator)
        {
            this.PresetsUpdatedCounter = 0;
            // Order matters: DoExecuteActions uses the first runner whose CanExecuteAction accepts
            // an action, so a runner placed earlier takes precedence over any later one that would
            // also accept it.
            this.actionRunners = new List<IPresetActionRunner>
            {
                new PropertyPresetActionRunner(),
                new CustomPresetActionRunner(),
                new AddPlayerInjuryPresetActionRunner(),
                new TrainingHappinessPresetActionRunner(),
                new SetStaffKnowledgePresetActionRunner(),
            };

            this.availablePresets = new List<Preset>();
            this.targetLocator = targetLocator;
        }

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <returns>IPresetManager instance.</returns>
        public static PresetManager GetInstance()
        {
            // The first call loads presets from disk before storing the instance, so callers never
            // get an unloaded default manager.
            if (instance == null)
            {
                var manager = new PresetManager();
                manager.LoadPresets();
                instance = manager;
            }

            return (PresetManager)instance;
        }

        /// <summary>
        /// An instance set here is returned as is; LoadPresets is not called on it.
        /// </summary>
        internal static void SetInstance(IPresetManager newInstance)
        {
            instance = newInstance;
        }

        /// <summary>
        /// Gets the active presets.
        /// </summary>
        /// <value>
        /// The active presets.
        /// </value>
        public IEnumerable<Preset> ActivePresets
        {
            // Evaluated lazily, so it reflects the list at enumeration time; changing the list
            // during enumeration throws.
            get { return this.availablePresets?.Where(p => p.IsActive); }
        }

        /// <summary>
        /// Gets the presets.
        /// </summary>
        /// <value>
        /// The presets.
        /// </value>
        public IEnumerable<Preset> Presets
        {
            get { return this.availablePresets; }
        }

        /// <summary>
        /// Gets the active presets applicable to.
        /// </summary>
        /// <param name="targetType">Type of the target.</param>
        /// <returns>Presets applicable to target type</returns>
        public IEnumerable<Preset> GetActivePresetsApplicableTo(PresetActionTargetType targetType, Func<Preset, bool> additionalFilter = null)
        {
            if (additionalFilter != null)
            {
                // additionalFilter runs first and AppliesTo is checked only for presets it
                // accepts.
                return ActivePresets.Where(preset => additionalFilter(preset) && preset.AppliesTo(targetType));
            }
            else
            {
                return ActivePresets.Where(preset => preset.AppliesTo(targetType));
            }
        }

        /// <summary>
        /// Clears the presets.
        /// </summary>
        public void ClearPresets()
        {
            if (this.availablePresets != null)
            {
                this.availablePresets.Clear();
            }
        }

        /// <summary>
        /// Adds the preset.
        /// </summary>
        /// <param name="preset">Preset to add.</param>
        public void AddPreset(Preset preset)
        {
            if (this.availablePresets == null)
            {
                this.availablePresets = new List<Preset>();
            }

            if (preset == null)
            {
                throw new ArgumentNullException("Preset cannot be null");
            }

            if (string.IsNullOrWhiteSpace(preset.Name))
            {
                throw new ArgumentException("Invalid name");
            }

            // Uniqueness is checked ignoring case, but GetPresetByName, PresetExists and
            // ExecutePreset match names case-sensitively. A name differing only in case is
            // rejected here yet never found by those lookups.
            if (this.availablePresets.Any(x => x.Name.Equals(preset.Name, StringComparison.InvariantCultureIgnoreCase)))
            {
                throw new ArgumentException($"Preset with name {preset.Name} already exists. Names must be unique.");
            }

            // Added only after every check passes, so a rejected preset changes neither the list
            // nor the settings.
            this.availablePresets.Add(preset);

            // We need to remove from DeletedSystemPresets since we have a new version of it,
            // so if the user doesn't delete it, we already have it there on the next load
            if (DlcSettings.instance.DeletedSystemPresets != null && DlcSettings.instance.DeletedSystemPresets.Contains(preset.Name))
            {
                // Settings are saved only when a name was actually removed.
                DlcSettings.instance.DeletedSystemPresets.Remove(preset.Name);
                DlcSettings.instance.Save();
            }
        }

        /// <summary>
        /// Gets the number of times the presets were updated.
        /// </summary>
        /// <value>
        ///   The number of updates of the presets.
        /// </value>
        public int PresetsUpdatedCounter { get; private set; }

        /// <summary>
        /// Re-orders the order of the presets.
        /// </summary>
        private void Reorder()
        {
            // Reorder presets inside their categories
            foreach (var group in this.availablePresets.GroupBy(x => x.Category.ToUpperInvariant()))
            {
                // OrderBy is stable, so equal Order values keep their list order. Example: orders
                // 3, 7, 7, 12 in one category become 1, 2, 3, 4. Categories differing only in case
                // share one numbering.
                var items = group.OrderBy(item => item.Order).ToList();
                for (int i = 0; i < items.Count; ++i)
                {
                    items.ElementAt(i).Order = i + 1;
                }
            }
        }

        /// <summary>
        /// Deletes the preset.
        /// </summary>
        /// <param name="preset">Preset to delete</param>
        public void DeletePreset(Preset preset)
        {
            this.availablePresets.Remove(preset);
            // The file name is built from the preset name, matching SavePresetToFile. File.Delete
            // does not throw when the file is missing.
            File.Delete(Path.Combine(this.GetPresetsFolder(), preset.Name + "." + PresetFileExtension));

            // If it's a system preset add this to list of deleted presets to be able not to reload them
            if (PresetConstants.SystemPresets.Contains(preset.Name))
            {
                // Recorded so InitDefaultPresets skips this name on later loads unless a rebuild
                // is forced.
                if (DlcSettings.instance.DeletedSystemPresets == null)
                {
                    DlcSettings.instance.DeletedSystemPresets = new HashSet<string>();
                }

                DlcSettings.instance.DeletedSystemPresets.Add(preset.Name);
                DlcSettings.instance.Save();
            }
        }

        /// <summary>
        /// Gets or sets the game context.
        /// </summary>
        /// <value>
        /// The game context.
        /// </value>
        public GameContext GameContext
        {
            get
            {
                return this.gameContext;
            }

            set
            {
                this.gameContext = value;
                // Only a GameContextTargetLocator receives the new context; any other locator
                // keeps whatever it had.
                if (this.targetLocator is GameContextTargetLocator)
                {
                    (this.targetLocator as GameContextTargetLocator).GameContext = value;
                }
            }
        }

        /// <summary>
        /// Gets the preset by name.
        /// </summary>
        /// <param name="name">Name of the preset.</param>
        /// <returns>Preset found.</returns>
        public Preset GetPresetByName(string name)
        {
            return this.availablePresets.FirstOrDefault(p => p.Name.Equals(name));
        }

        /// <summary>
        /// Loads the presets.
        /// </summary>
        public void LoadPresets()
        {
            // Replaces the list instead of clearing it, so enumerations obtained earlier keep the
            // old presets.
            this.availablePresets = new List<Preset>();

            string presetsFolder = this.GetPresetsFolder();
            if (!Directory.Exists(presetsFolder))
            {
                if (Directory.CreateDirectory(presetsFolder) == null)
                {
                    return;
                }
            }

            // A file that fails to read or deserialize is logged and skipped. A second file with a
            // name already loaded (ignoring case) throws in AddPreset and is skipped the same way,
            // so the file read first wins.
            this.LoadPresetsFromFolder(presetsFolder);

            // after loading from folder we can init default presets
            // this way, if there is a system preset already with the same name,
            // we don't initialize it
            this.InitDefaultPresets(false);

            // When defaults were created, SavePresets has already raised the event, so one load
            // can raise it twice and add 2 to the counter.
            this.TriggerPresetsUpdated();
        }

        private void TriggerPresetsUpdated()
        {
            // Incremented before handlers run, so handlers see the new count.
            this.PresetsUpdatedCounter++;
            // Copied to a local so an unsubscribe between the null check and the call cannot leave
            // a null delegate.
            EventHandler<EventArgs> handler = this.PresetsUpdated;

            handler?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Saves the presets.
        /// </summary>
        public void SavePresets()
        {
            string presetsFolder = this.GetPresetsFolder();
            if (!Directory.Exists(presetsFolder))
            {
                LogManager.Logger.Debug("Creating Presets Folder " + presetsFolder);
                Directory.CreateDirectory(presetsFolder);
            }

            // Every preset is rewritten, overwriting its file.
            foreach (var p in this.availablePresets)
            {
                SavePresetToFile(p, presetsFolder);
            }

            this.TriggerPresetsUpdated();
        }

        /// <summary>
        /// Executes the preset.
        /// </summary>
        /// <param name="presetName">Name of the preset to execute.</param>
        /// <param name="targets">Targets.</param>
        /// <param name="filterActionsByType">Type of the target to filter actions by.</param>
        /// <returns><c>true</c> when the preset's actions ran.</returns>
        public bool ExecutePreset(string presetName, IEnumerable<object> targets, PresetActionTargetType filterActionsByType)
        {
            var preset = this.availablePresets.FirstOrDefault(p => p.Name.Equals(presetName));
            if (preset == null)
            {
                return false;
            }

            if (!preset.Actions.Any())
            {
                return false;
            }

            // Filtered lazily, during DoExecuteActions.
            var actions = preset.Actions.Where(action => PresetsHelpers.IsSupportedByType(action, filterActionsByType));
            // Scoped to this call so converted targets are never reused with a different target
            // list.
            var cacheConvertedTargets = new Dictionary<(PresetActionTargetType, object), IEnumerable<object>>();
            this.DoExecuteActions(actions, (action) => this.ConvertTargetsIfNeeded(cacheConvertedTargets, filterActionsByType, targets, action), presetName);

            // Each action's own result goes only to the log.
            return true;
        }

        /// <summary>
        /// Executes the preset.
        /// </summary>
        /// <param name="presetName">Name of the preset to execute.</param>
        /// <returns><c>true</c> when the preset's actions ran.</returns>
        public bool ExecutePreset(string presetName)
        {
            var preset = this.availablePresets.FirstOrDefault(p => p.Name.Equals(presetName));
            if (preset == null)
            {
                return false;
            }

            return this.ExecutePreset(preset);
        }

        /// <summary>
        /// Executes the preset.
        /// </summary>
        /// <param name="preset">Preset to execute.</param>
        /// <returns><c>true</c> when the preset's actions ran.</returns>
        public bool ExecutePreset(Preset preset)
        {
            if (preset == null)
            {
                return false;
            }

            if (!preset.Actions.Any())
            {
                return false;
            }

            // Targets come from the locator per action instead of being passed in, so GameContext
            // must be set for the default locator.
            this.DoExecuteActions(preset.Actions, (action) => this.targetLocator.GetTargets(action), preset.Name);
            return true;
        }

        /// <summary>
        /// Presets the exists.
        /// </summary>
        /// <param name="presetName">Name of the preset.</param>
        /// <returns>True if preset with name exists.</returns>
        public bool PresetExists(string presetName)
        {
            // Empty or null names are skipped before comparing.
            return this.availablePresets.Any(p => !string.IsNullOrEmpty(p.Name) && p.Name.Equals(presetName));
        }

        /// <summary>
        /// Existing preset with force: it is deleted and true is returned. Existing without force:
        /// false. Missing with force: true, even if the user deleted it. Missing without force:
        /// false only when the name is in DeletedSystemPresets.
        /// </summary>
        public bool ShouldRebuildPreset(string presetName, bool forceRebuild)
        {
            var preset = this.availablePresets.FirstOrDefault(p => !string.IsNullOrEmpty(p.Name) && p.Name.Equals(presetName, StringComparison.InvariantCultureIgnoreCase));
            if (preset != null)
            {
                if (forceRebuild)
                {
                    // DeletePreset puts a system name into DeletedSystemPresets. The AddPreset
                    // that follows a rebuild removes it again, so forcing does not leave the
                    // preset marked as deleted.
                    this.DeletePreset(preset);
                }
                return forceRebuild;
            }

            if (forceRebuild)
            {
                return true;
            }

            if (DlcSettings.instance.DeletedSystemPresets != null &&
                DlcSettings.instance.DeletedSystemPresets.Contains(presetName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Inits the default presets.
        /// </summary>
        public void InitDefaultPresets(bool forceRebuild)
        {
            // Reordering and saving happen only when at least one preset was added.
            bool changesMade = false;
            const PresetActionTargetType playerTargetType = PresetActionTargetType.Player;
            if (this.ShouldRebuildPreset("Heal", forceRebuild))
            {
                var preset = new Preset("Heal", "Players");
                preset.AddAction(new PropertyPresetAction("Condition", 10000, playerTargetType));
                preset.AddAction(new PropertyPresetAction("IsInjured", false, playerTargetType));
                preset.AddAction(new PropertyPresetAction("MatchSharpness", 10000, playerTargetType));
                preset.AddAction(new PropertyPresetAction("Jadedness", 0, playerTargetType));
                this.AddPreset(preset);
                changesMade = true;
            }

            if (this.ShouldRebuildPreset("Inspire", forceRebuild))
            {
                var preset = new Preset("Inspire", "Players");
                preset.AddAction(new PropertyPresetAction("Contract.Happiness", 100, playerTargetType));
                preset.AddAction(new PropertyPresetAction("Morale", 20, playerTargetType));
                preset.AddAction(new PropertyPresetAction("Contract.NumberOfUnhappinessMotives", 0, playerTargetType));
                preset.AddAction(new CustomPresetAction(CustomPresetType.ImproveTeamCohesion, playerTargetType));
                preset.AddAction(new PropertyPresetAction("Jadedness", 0, playerTargetType));
                this.AddPreset(preset);
                changesMade = true;
            }

            if (this.ShouldRebuildPreset("Destroy", forceRebuild))
            {
                var preset = new Preset("Destroy", "Players");
                preset.AddAction(new PropertyPresetAction("Condition", 5000, playerTargetType));
                preset.AddAction(new CustomPresetAction(CustomPresetType.DestroyTeamCohesion, playerTargetType));
                preset.AddAction(new PropertyPresetAction("MatchSharpness", 5000, playerTargetType));
                preset.AddAction(new PropertyPresetAction("Morale", 1, playerTargetType));
                preset.AddAction(new PropertyPresetAction("Jadedness", 1000, playerTargetType));
                this.AddPreset(preset);
                changesMade = true;
            }

            if (this.ShouldRebuildPreset("RemoveBans", forceRebuild))
            {
                var preset = new Preset("RemoveBans", "Players");
                preset.AddAction(new PropertyPresetAction("IsBanned", false, playerTargetType));
                this.AddPreset(preset);
                changesMade = true;
            }

            if (this.ShouldRebuildPreset("RegisterForUefa", forceRebuild))
            {
                var preset = new Preset("RegisterForUefa", "Players");
                preset.AddAction(new CustomPresetAction(CustomPresetType.UefaRegistration, playerTargetType));
                this.AddPreset(preset);
                changesMade = true;
            }

            if (this.ShouldRebuildPreset("RemoveIntWithdrawal", forceRebuild))
            {
                var preset = new Preset("RemoveIntWithdrawal", "Players");
                preset.AddAction(new CustomPresetAction(CustomPresetType.RemoveInternationalWithdrawal, playerTargetType));
                this.AddPreset(preset);
                changesMade = true;
            }

            if (this.ShouldRebuildPreset("TrainedAtCurrentClub", forceRebuild))
            {
                var preset = new Preset("TrainedAtCurrentClub", "Players");
                preset.AddAction(new CustomPresetAction(CustomPresetType.TrainedAtCurrentClub, playerTargetType));
                this.AddPreset(preset);
                changesMade = true;
            }

            if (this.ShouldRebuildPreset("TrainedInCurrentNation", forceRebuild))
            {
                var preset = new Preset("TrainedInCurrentNation", "Players");
                preset.AddAction(new CustomPresetAction(CustomPresetType.TrainedInCurrentNation, playerTargetType));
                this.AddPreset(preset);
                changesMade = true;
            }

            if (this.ShouldRebuildPreset("CreateHistoryPoint", forceRebuild))
            {
                var preset = new Preset("CreateHistoryPoint", "Players");
                preset.AddAction(new CustomPresetAction(CustomPresetType.CreateHistoryPoint, playerTargetType));
                this.AddPreset(preset);
                changesMade = true;
            }

            if (this.ShouldRebuildPreset("ImproveTeamCohesion", forceRebuild))
            {
                var preset = new Preset("ImproveTeamCohesion", "Players");
                preset.AddAction(new CustomPresetAction(CustomPresetType.ImproveTeamCohesion, playerTargetType));
                this.AddPreset(preset);
                changesMade = true;
            }

            if (changesMade)
            {
                // Reordered before saving so the files carry the renumbered Order values.
                this.Reorder();
                this.SavePresets();
            }
        }

        private string GetPresetsFolder()
        {
            return Path.Combine(DlcSettings.DataFolder, "Presets");
        }

        private void LoadPresetsFromFolder(string presetsFolder)
        {
            string[] files = Directory.GetFiles(presetsFolder, "*." + PresetFileExtension);
            for (int i = 0; i < files.Length; i++)
            {
                var file = files[i];
                try
                {
                    // A file that deserializes to null is skipped without logging.
                    var preset = JsonHelper.Deserialize<Preset>(File.ReadAllText(file));
                    if (preset != null)
                    {
                        this.AddPreset(preset);
                    }
                }
                catch (Exception ex)
                {
                    LogManager.Logger.Error(ex, "PresetManager - Error loading preset");
                }
            }
        }

        private static void SavePresetToFile(Preset preset, string presetsFolder)
        {
            var fileName = preset.Name + "." + PresetFileExtension;
            var presetFilePath = Path.Combine(presetsFolder, fileName);

            // The preset name is used directly as the file name, so a name that is not a valid
            // file name makes this throw.
            File.WriteAllText(presetFilePath, JsonHelper.Serialize(preset, Formatting.Indented));
            LogManager.Logger.Debug("Saved Preset to file " + presetFilePath);
        }

        /// <summary>
        /// Only club targets are converted. The cache key leaves out the targets because the cache
        /// lives for a single ExecutePreset call with a fixed target list. Actions sharing a target
        /// type and extra parameter reuse one converted list.
        /// </summary>
        private IEnumerable<object> ConvertTargetsIfNeeded(Dictionary<(PresetActionTargetType, object), IEnumerable<object>> cacheConvertedTargets, PresetActionTargetType sourceTargetType, IEnumerable<object> targets, IPresetAction action)
        {
            // We are not interested if targets is not even a Club
            if (sourceTargetType != PresetActionTargetType.Club)
            {
                return targets;
            }

            // Here we are trying to convert a Club to a Team. But a club have 3 teams, so we'll take first one
            // as default and if action has 2 as a parameter it will take the B team.
            // If targets are initialized to Club, we can't have actions that extend from Team
            switch (action.TargetType)
            {
                case PresetActionTargetType.Club:
                    return targets;

                case PresetActionTargetType.Team:
                case PresetActionTargetType.TeamPlayers:

                    // Look if already we did this conversion, so won't need to do it again
                    IEnumerable<object> result;
                    if (!cacheConvertedTargets.TryGetValue((action.TargetType, action.ExtraParameter), out result))
                    {
                        if (action.TargetType == PresetActionTargetType.Team)
                        {
                            result = PresetManager.ExtractTeamFromClub(targets, action);
                        }
                        else if (action.TargetType == PresetActionTargetType.TeamPlayers)
                        {
                            result = PresetManager.ExtractTeamPlayersFromClub(targets, action);
                        }

                        // Reached only after a cache miss, so Add never meets a duplicate key.
                        cacheConvertedTargets.Add((action.TargetType, action.ExtraParameter), result);
                    }

                    return result;

                default:
                    break;
            }

            // If not handled just return same targets
            return targets;
        }

        private void DoExecuteActions(IEnumerable<IPresetAction> actions, Func<IPresetAction, IEnumerable<object>> targetsFactory, string context)
        {
            var frozenItemsManager = FrozenItemsManager.GetInstance();
            // Captured before BeginBatch so only the call that opened the batch closes it; a call
            // made inside an existing batch joins it and leaves EndBatch to the outer caller.
            var batchResult = !frozenItemsManager.IsInBatch;
            if (!frozenItemsManager.IsInBatch)
            {
                frozenItemsManager.BeginBatch();
            }

            try
            {
                // Each value is (success count, fail count) as returned by the runner, keyed by
                // action instance.
                var actionsResults = new Dictionary<IPresetAction, (int, int)>();

                foreach (var action in actions)
                {
                    var runner = this.actionRunners.FirstOrDefault(r => r.CanExecuteAction(action));
                    if (runner == null)
                    {
                        LogManager.Logger.Error("Could not find runner to execute action");
                        // Actions without a runner get no entry in the logged results.
                        continue;
                    }

                    try
                    {
                        // The target factory runs inside the try, so a failing club conversion or
                        // locator lookup is logged like a runner failure. That action gets no
                        // result entry and the remaining actions still run.
                        actionsResults[action] = runner.ExecuteAction(action, targetsFactory(action));
                    }
                    catch (Exception ex)
                    {
                        LogManager.Logger.Error(ex, "PresetManager - Error executing action");
                    }
                }

                // Logged before the finally block closes the batch, so the frozen-options string
                // is read while the batch is still open.
                this.LogActionResults(context, actionsResults);
            }
            finally
            {
                // Runs even if logging throws, so a batch this call opened is never left open.
                if (batchResult)
                {
                    frozenItemsManager.EndBatch();
                }
            }
        }

        private void LogActionResults(string context, Dictionary<IPresetAction, (int, int)> actionsResults)
        {
            LogManager.Logger.Information(
                () => $"Executed Preset {context} | {{actions}} | {{frozenItems}}",
                actionsResults.Select(x => new { ActionName = x.Key.GetLogData(), SuccessCount = x.Value.Item1, FailCount = x.Value.Item2 }), FrozenItemsManager.GetInstance().GetFrozenOptionsString()
            );
        }

        /// <summary>
        /// Runs the named preset on the given targets (players, staff, clubs, nations), keeping
        /// only the actions that suit targetType. Other code calls this under the names
        /// ApplyPresetOnPlayersOrStaff and Load.
        /// </summary>
        public bool ApplyPreset(string presetName, IEnumerable<object> targets, PresetActionTargetType targetType)
        {
            return this.ExecutePreset(presetName, targets, targetType);
        }

        public bool ApplyPresetOnPlayersOrStaff(string presetName, IEnumerable<object> targets, PresetActionTargetType targetType) => this.ApplyPreset(presetName, targets, targetType);

        public bool Load(string presetName, IEnumerable<object> targets, PresetActionTargetType targetType) => this.ApplyPreset(presetName, targets, targetType);

        // The names that the preset list's views use for Presets, ClearPresets, GetPresetByName,
        // DeletePreset and PresetsUpdated.
        public IEnumerable<Preset> AllPresets => this.Presets;

        public void ClearAll() => this.ClearPresets();

        public Preset FindPreset(string name) => this.GetPresetByName(name);

        public void RemovePreset(Preset preset) => this.DeletePreset(preset);

        public event EventHandler<EventArgs> PresetsChanged
        {
            add => this.PresetsUpdated += value;
            remove => this.PresetsUpdated -= value;
        }

        private static IEnumerable<object> ExtractTeamPlayersFromClub(IEnumerable<object> targets, IPresetAction action)
        {
            var playersList = new List<Player>();

            // -1 since our Teams index starts at 0, and we'll < 3
            int teamIndex = Math.Max(1, PresetsHelpers.GetExtraParameterAsInteger(action.ExtraParameter)) - 1;

            foreach (var target in targets)
            {
                var currentClub = target as Club;
                if (currentClub != null)
                {
                    var clubTeams = currentClub.Teams;
                    // A club with fewer teams than the requested number contributes no players,
                    // and non-club targets are ignored.
                    if (teamIndex >= 0 && clubTeams.Count > teamIndex)
                    {
                        playersList.AddRange(clubTeams[teamIndex].Players);
                    }
                }
            }

            return playersList;
        }

        private static IEnumerable<object> ExtractTeamFromClub(IEnumerable<object> targets, IPresetAction action)
        {
            var teamsList = new List<Team>();
            // -1 since our Teams index starts at 0, and we'll < 3
            int teamIndex = Math.Max(1, PresetsHelpers.GetExtraParameterAsInteger(action.ExtraParameter)) - 1;

            foreach (var target in targets)
            {
                var currentClub = target as Club;
                if (currentClub != null)
                {
                    var clubTeams = currentClub.Teams;
                    // Clubs without the requested team are skipped, so the result can be shorter
                    // than the club list.
                    if (teamIndex >= 0 && clubTeams.Count > teamIndex)
                    {
                        teamsList.Add(clubTeams[teamIndex]);
                    }
                }
            }

            return teamsList;
        }
    }
}
