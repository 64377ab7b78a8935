using Norvatec.Framework.Presets;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Framework.Presets.Enums;
using Norvatec.Framework.Presets.Helpers;
using Norvatec.Framework.Presets.Targets;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

namespace DordaNix.Tests
{
    public class PresetTests
    {
        public PresetTests() => TestFolders.Use();

        private static GameContext OpenGame()
        {
            FrameworkLog.Initialize(false);
            var memory = new ArrayMemory(1 << 16);
            return new GameContext(new TestPlatform(memory), memory);
        }

        [Fact]
        public void ASavedPresetIsLoadedAndRunOnAPlayer()
        {
            var game = OpenGame();
            var player = new Player((Address)0x1000, game);
            var preset = new Preset("Taller", "Players");
            preset.AddAction(new PropertyPresetAction("Height", 200, PresetActionTargetType.Player));
            // An increment adds to the value written before it, within the action's maximum.
            preset.AddAction(new PropertyPresetAction("Height", 5, PresetActionTargetType.Player) { ValueSetType = PresetValueSetType.Increment, MaximumValue = 203 });
            var saving = new PresetManager(new GameContextTargetLocator(game));
            saving.AddPreset(preset);
            saving.SavePresets();

            var loaded = new PresetManager(new GameContextTargetLocator(game));
            loaded.LoadPresets();
            loaded.ApplyPreset("Taller", new object[] { player }, PresetActionTargetType.Player);

            Assert.Equal(203, player.Height);
            loaded.DeletePreset(loaded.GetPresetByName("Taller"));
        }

        [Fact]
        public void ABuiltInPresetTheUserDeletedIsNotBuiltAgain()
        {
            var manager = new PresetManager(new GameContextTargetLocator(null));
            manager.LoadPresets();
            manager.DeletePreset(manager.GetPresetByName("Heal"));
            // The deletion is kept in the settings file, so it holds after the settings are read again.
            new Norvatec.Framework.Settings.Config().Load();

            var loaded = new PresetManager(new GameContextTargetLocator(null));
            loaded.LoadPresets();

            Assert.False(loaded.PresetExists("Heal"));
            Assert.True(loaded.PresetExists("Inspire"));
            loaded.InitDefaultPresets(true);
            Assert.True(loaded.PresetExists("Heal"));
        }

        [Fact]
        public void APresetIsSavedAndLoadedBackWithItsActions()
        {
            var preset = new Preset("Heal", "Players");
            preset.AddAction(new PropertyPresetAction("Condition", 10000, PresetActionTargetType.Player));
            preset.AddAction(new CustomPresetAction(CustomPresetType.RegisterUEFA, PresetActionTargetType.TeamPlayers));

            var loaded = JsonHelper.Deserialize<Preset>(JsonHelper.Serialize(preset));

            Assert.Equal(("Heal", "Players", true), (loaded.Name, loaded.Category, loaded.IsActive));
            var property = Assert.IsType<PropertyPresetAction>(loaded.Actions[0]);
            Assert.Equal(("Condition", 10000L), (property.TargetProperty, property.Value));
            Assert.Equal(PresetActionTargetType.TeamPlayers, Assert.IsType<CustomPresetAction>(loaded.Actions[1]).TargetType);
        }

        [Fact]
        public void ActionsForPlayersRunOnTeamPlayersButNotOnStaff()
        {
            var action = new PropertyPresetAction("Morale", 20, PresetActionTargetType.Player);

            Assert.True(action.IsSupportedByType(PresetActionTargetType.TeamPlayers));
            Assert.False(action.IsSupportedByType(PresetActionTargetType.Staff));
            Assert.True(new Preset("Inspire", "Players") { Actions = { action } }.AppliesTo(PresetActionTargetType.Player));
        }
    }
}
