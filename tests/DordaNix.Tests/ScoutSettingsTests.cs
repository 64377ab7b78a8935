using System.IO;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Scout.Attributes.RolesAndDuties;
using Norvatec.Framework.Scout.Settings;
using PositionRole = Norvatec.Framework.GameObjects.Enums.PositionRole;

namespace DordaNix.Tests
{
    public class ScoutSettingsTests
    {
        private static string RatingsFolder => Path.Combine(AppPaths.SettingsFolder, "Ratings");

        public ScoutSettingsTests()
        {
            TestFolders.Use();
            FrameworkLog.Initialize(false);
            // The ratings folder, as the program's scout settings make it.
            Directory.CreateDirectory(RatingsFolder);
        }

        [Fact]
        public void ARolesDutyWeightsAreLoadedBackAndSplitIntoKeyAndPreferable()
        {
            var sweeperKeeper = new RoleAndDutiesAttributes(PositionRole.SweeperKeeper);
            sweeperKeeper.AddDuty(RoleDuty.Attack, new List<DutyAttribute> { new("RushingOut", true), new("Passing", false) });
            var saved = new PositionRolesAndDutiesSettings();
            saved.GeneralPositionToRoleAndDutiesDefinitionsMap[PlayerGeneralPosition.Goalkeeper] = new() { sweeperKeeper };
            saved.Save();

            var loaded = new PositionRolesAndDutiesSettings();
            loaded.Load();

            var role = Assert.Single(Assert.Single(loaded.GeneralPositionToRoleAndDutiesDefinitionsMap).Value);
            Assert.Equal(PositionRole.SweeperKeeper, role.Role);
            Assert.Equal(new[] { "RushingOut" }, role.DutiesAttributes.DutyKeyAttributes[RoleDuty.Attack].Select(a => a.Name));
            Assert.Equal(new[] { "Passing" }, role.DutiesAttributes.DutyPreferableAttributes[RoleDuty.Attack].Select(a => a.Name));
        }

        [Fact]
        public void AnOutdatedSettingsFileIsReplacedByTheDefaults()
        {
            File.WriteAllText(Path.Combine(RatingsFolder, "rolesAndDuties.json"),
                "{\"SettingsVersion\":\"24.1.1.10\",\"attributes\":{\"Goalkeeper\":[]}}");

            var loaded = new PositionRolesAndDutiesSettings();
            loaded.Load();

            var map = loaded.GeneralPositionToRoleAndDutiesDefinitionsMap;
            Assert.Equal(10, map.Count);
            Assert.Contains(map[PlayerGeneralPosition.FullBack], r => r.Role == PositionRole.InvertedWingBack);
            Assert.Contains("\"SettingsVersion\":\"" + CommonHelper.GetLastBuildDate() + "\"",
                File.ReadAllText(Path.Combine(RatingsFolder, "rolesAndDuties.json")));
        }
    }
}
