using Norvatec.Framework.Presets;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Framework.Presets.Enums;
using Norvatec.Framework.Presets.Helpers;

namespace DordaNix.Tests
{
    public class PresetTests
    {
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
