using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.Collections;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Settings.Freezer;

/// <summary>
/// The attributes the freezer writes back from its snapshots, as a tree of groups named as the
/// snapshot names them ("General", the attribute object's type) holding their attributes, so each
/// leaf's path is the "Group.Attribute" name the freezer's ignore lists use.
/// </summary>
internal abstract class FreezerPropertiesWriter
{
    protected FreezerPropertiesWriter(IEnumerable<string> general, IEnumerable<Type> attributeGroups)
    {
        Properties = new StringTreeCollection();
        AddGroup("General", general);
        foreach (var group in attributeGroups)
        {
            // The snapshot leaves out the object's ID and address, and the freezer writes only
            // values back.
            AddGroup(group.Name, group.GetProperties()
                .Where(p => p.Name != "ID" && p.Name != "MemoryAddress_Unsigned" && (p.PropertyType.IsPrimitive || p.PropertyType.IsEnum))
                .Select(p => p.Name));
        }
    }

    public StringTreeCollection Properties { get; }

    private void AddGroup(string name, IEnumerable<string> attributes)
    {
        var group = new StringTreeCollection(name);
        Properties.Children.AddLast(group);
        foreach (var attribute in attributes.Distinct())
        {
            group.AddChild(attribute);
        }
    }
}

/// <summary>
/// A player's freezable attributes: the general values the freezer restores and the six attribute
/// groups of a player.
/// </summary>
internal class FreezablePlayerAttributesProvider : FreezerPropertiesWriter
{
    public FreezablePlayerAttributesProvider()
        : base(new[] { "NationID", "Born", "WorldReputation", "HomeReputation", "CurrentReputation", "CA", "PA", "Height", "Weight", "MatchSharpness", "Condition", "Morale", "Jadedness", "IsInjured", "IsBanned" },
               new[] { typeof(GoalKeeperAttributes), typeof(TechnicalAttributes), typeof(MentalAttributes), typeof(PhysicalAttributes), typeof(HiddenAttributes), typeof(PersonalityAttributes) })
    {
    }
}

/// <summary>
/// A staff member's freezable attributes: the general values the freezer restores and the attribute
/// groups of a staff member.
/// </summary>
internal class FreezableStaffAttributesProvider : FreezerPropertiesWriter
{
    public FreezableStaffAttributesProvider()
        : base(new[] { "NationID", "Born", "WorldReputation", "HomeReputation", "CurrentReputation", "CA", "PA" },
               new[] { typeof(ChairmanAttributes), typeof(CoachingAttributes), typeof(NonTacticalAttributes), typeof(RolesAttributes), typeof(StaffMentalAttributes), typeof(ScoutingAttributes), typeof(CoachTacticalAttributes), typeof(PersonalityAttributes) })
    {
    }
}
