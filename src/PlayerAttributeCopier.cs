/*
 * Copies chosen attribute values from one template player onto every player in a target list, and
 * the caller picks the values by passing a collection of bare member names. ValidateFields checks
 * that a template and at least one target exist. ShowNotReadyMessage then walks the targets and,
 * for each one, runs eight group methods that offer their members to SaveIfSelected.
 * SaveIfSelected does an assignment only when that member's name is in the selection, so an empty
 * selection leaves every target unchanged. All state is the three read-only references set by the
 * constructor, and every call shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;

/// <summary>
/// Overrides the ValidateFields and ShowNotReadyMessage hooks of its base class.
/// </summary>
class PlayerAttributeCopier : TransferActionBase
{
    /// <summary>
    /// The player every value is read from. Each copy lambda reads this field when it runs, so the
    /// template's values at copy time are the ones written.
    /// </summary>
    private readonly Player _templatePlayer;
    /// <summary>
    /// Holds the reference the caller passed. A lazily built query is evaluated again on each
    /// enumeration: once by Any() in ValidateFields and once by the foreach in ShowNotReadyMessage.
    /// </summary>
    private readonly IEnumerable<Player> _targetPlayers;
    /// <summary>
    /// Bare member names such as "Pace" or "Goalkeeper", matched with the default case-sensitive
    /// string comparison. Group prefixes like "Positions." are not part of a key.
    /// </summary>
    private readonly IEnumerable<string> _selectedMembers;

    /// <summary>
    /// Stores the three arguments without checking them. ValidateFields rejects null or empty
    /// inputs later, but only for the template and the targets.
    /// </summary>
    public PlayerAttributeCopier(Player sourcePlayer,
        IEnumerable<Player> targetPlayers, IEnumerable<string> selectedMembers)
    {
        _templatePlayer = sourcePlayer;
        _targetPlayers = targetPlayers;
        _selectedMembers = selectedMembers;
    }

    /// <summary>
    /// Reports failure by throwing RuleException with a message instead of returning false, so true
    /// is the only value it ever returns. An empty selection passes and copies nothing, and a null
    /// selection is not checked here.
    /// </summary>
    internal override bool ValidateFields()
    {
        if(_templatePlayer == null)
            throw new RuleException("Source Player cannot be null");

        // The null test comes first because Any() on a null source throws ArgumentNullException.
        // Short-circuiting keeps a null list on the RuleException path.
        if(_targetPlayers == null || !_targetPlayers.Any())
            throw new RuleException("You must select at least one target player");

        return true;
    }

    /// <summary>
    /// Runs the base behaviour and then does the whole copy, target by target. It relies on
    /// ValidateFields having already rejected a null template or a null target list.
    /// </summary>
    internal override void ShowNotReadyMessage()
    {
        // The base call runs before any value is copied, so whatever it does happens while the
        // targets still hold their old values.
        base.ShowNotReadyMessage();

        // Each group writes only the members it names, and all eight run for one target before the
        // next target starts. With three targets and 105 candidate names per target,
        // SaveIfSelected runs 315 times.
        foreach(var targetPlayer in _targetPlayers)
        {
            SavePersonalInformationProperties(targetPlayer);
            SaveGoalkeeperAttributes(targetPlayer);
            SaveTechnicalAttributes(targetPlayer);
            SaveMentalAttributes(targetPlayer);
            SavePhysicalAttributes(targetPlayer);
            SavePersonalityAttributes(targetPlayer);
            SaveHiddenAttributes(targetPlayer);
            SavePositions(targetPlayer);
        }
    }

    /// <summary>
    /// Gate used by every group method. Enumerable.Contains scans the selection for an exact match,
    /// so each check is one pass over it, and a null selection throws ArgumentNullException here.
    /// The copy arrives as a delegate, so neither player's nested group object is touched unless
    /// its name is selected.
    /// </summary>
    private void SaveIfSelected(string memberName, Action saveAction)
    {
        // With an empty selection every check is false, no lambda runs and the targets stay as
        // they were.
        if(_selectedMembers.Contains(memberName))
            saveAction();
    }

    /// <summary>
    /// Copies the fifteen position values. Keys are the bare position names, so "Striker" selects
    /// the Striker value and nothing else.
    /// </summary>
    private void SavePositions(Player targetPlayer)
    {
        // nameof is resolved at compile time to the last identifier only, here "Goalkeeper", so
        // building the key never reads targetPlayer.Positions. A null Positions object can only
        // fail inside the lambda, when that position is selected.
        SaveIfSelected(nameof(targetPlayer.Positions.Goalkeeper), () =>
            targetPlayer.Positions.Goalkeeper = _templatePlayer.Positions.Goalkeeper);

        SaveIfSelected(nameof(targetPlayer.Positions.Sweeper), () =>
            targetPlayer.Positions.Sweeper = _templatePlayer.Positions.Sweeper);

        SaveIfSelected(nameof(targetPlayer.Positions.DefenderCentral), () =>
            targetPlayer.Positions.DefenderCentral = _templatePlayer.Positions.DefenderCentral);

        SaveIfSelected(nameof(targetPlayer.Positions.DefenderLeft), () =>
            targetPlayer.Positions.DefenderLeft = _templatePlayer.Positions.DefenderLeft);

        SaveIfSelected(nameof(targetPlayer.Positions.DefenderRight), () =>
            targetPlayer.Positions.DefenderRight = _templatePlayer.Positions.DefenderRight);

        SaveIfSelected(nameof(targetPlayer.Positions.WingBackLeft), () =>
            targetPlayer.Positions.WingBackLeft = _templatePlayer.Positions.WingBackLeft);

        SaveIfSelected(nameof(targetPlayer.Positions.WingBackRight), () =>
            targetPlayer.Positions.WingBackRight = _templatePlayer.Positions.WingBackRight);

        SaveIfSelected(nameof(targetPlayer.Positions.DefensiveMidfielder), () =>
            targetPlayer.Positions.DefensiveMidfielder = _templatePlayer.Positions.DefensiveMidfielder);

        SaveIfSelected(nameof(targetPlayer.Positions.MidfielderCentral), () =>
            targetPlayer.Positions.MidfielderCentral = _templatePlayer.Positions.MidfielderCentral);

        SaveIfSelected(nameof(targetPlayer.Positions.MidfielderLeft), () =>
            targetPlayer.Positions.MidfielderLeft = _templatePlayer.Positions.MidfielderLeft);

        SaveIfSelected(nameof(targetPlayer.Positions.MidfielderRight), () =>
            targetPlayer.Positions.MidfielderRight = _templatePlayer.Positions.MidfielderRight);

        SaveIfSelected(nameof(targetPlayer.Positions.AttackingMidCentral), () =>
            targetPlayer.Positions.AttackingMidCentral = _templatePlayer.Positions.AttackingMidCentral);

        SaveIfSelected(nameof(targetPlayer.Positions.AttackingMidLeft), () =>
            targetPlayer.Positions.AttackingMidLeft = _templatePlayer.Positions.AttackingMidLeft);

        SaveIfSelected(nameof(targetPlayer.Positions.AttackingMidRight), () =>
            targetPlayer.Positions.AttackingMidRight = _templatePlayer.Positions.AttackingMidRight);

        SaveIfSelected(nameof(targetPlayer.Positions.Striker), () =>
            targetPlayer.Positions.Striker = _templatePlayer.Positions.Striker);
    }

    /// <summary>
    /// Copies the five hidden values. As in every group, the lambda assigns the template's current
    /// value directly, with no range check or conversion.
    /// </summary>
    private void SaveHiddenAttributes(Player targetPlayer)
    {
        SaveIfSelected(nameof(targetPlayer.HiddenAttributes.Consistency), () =>
            targetPlayer.HiddenAttributes.Consistency = _templatePlayer.HiddenAttributes.Consistency);

        SaveIfSelected(nameof(targetPlayer.HiddenAttributes.Dirtiness), () =>
            targetPlayer.HiddenAttributes.Dirtiness = _templatePlayer.HiddenAttributes.Dirtiness);

        SaveIfSelected(nameof(targetPlayer.HiddenAttributes.ImportantMatches), () =>
            targetPlayer.HiddenAttributes.ImportantMatches = _templatePlayer.HiddenAttributes.ImportantMatches);

        SaveIfSelected(nameof(targetPlayer.HiddenAttributes.InjuryProness), () =>
            targetPlayer.HiddenAttributes.InjuryProness = _templatePlayer.HiddenAttributes.InjuryProness);

        SaveIfSelected(nameof(targetPlayer.HiddenAttributes.Versatility), () =>
            targetPlayer.HiddenAttributes.Versatility = _templatePlayer.HiddenAttributes.Versatility);
    }

    /// <summary>
    /// Copies the eight personality values. Each needs its own name in the selection, so selecting
    /// Ambition alone leaves Loyalty and the other six untouched.
    /// </summary>
    private void SavePersonalityAttributes(Player targetPlayer)
    {
        SaveIfSelected(nameof(targetPlayer.PersonalityAttributes.Adaptability), () =>
            targetPlayer.PersonalityAttributes.Adaptability = _templatePlayer.PersonalityAttributes.Adaptability);

        SaveIfSelected(nameof(targetPlayer.PersonalityAttributes.Ambition), () =>
            targetPlayer.PersonalityAttributes.Ambition = _templatePlayer.PersonalityAttributes.Ambition);

        SaveIfSelected(nameof(targetPlayer.PersonalityAttributes.Loyalty), () =>
            targetPlayer.PersonalityAttributes.Loyalty = _templatePlayer.PersonalityAttributes.Loyalty);

        SaveIfSelected(nameof(targetPlayer.PersonalityAttributes.Pressure), () =>
            targetPlayer.PersonalityAttributes.Pressure = _templatePlayer.PersonalityAttributes.Pressure);

        SaveIfSelected(nameof(targetPlayer.PersonalityAttributes.Professional), () =>
            targetPlayer.PersonalityAttributes.Professional = _templatePlayer.PersonalityAttributes.Professional);

        SaveIfSelected(nameof(targetPlayer.PersonalityAttributes.Sportsmanship), () =>
            targetPlayer.PersonalityAttributes.Sportsmanship = _templatePlayer.PersonalityAttributes.Sportsmanship);

        SaveIfSelected(nameof(targetPlayer.PersonalityAttributes.Temperament), () =>
            targetPlayer.PersonalityAttributes.Temperament = _templatePlayer.PersonalityAttributes.Temperament);

        SaveIfSelected(nameof(targetPlayer.PersonalityAttributes.Controversy), () =>
            targetPlayer.PersonalityAttributes.Controversy = _templatePlayer.PersonalityAttributes.Controversy);
    }

    /// <summary>
    /// Copies the ten physical values. LeftFoot and RightFoot are two independent selections, so
    /// choosing one foot does not bring the other along.
    /// </summary>
    private void SavePhysicalAttributes(Player targetPlayer)
    {
        SaveIfSelected(nameof(targetPlayer.PhysicalAttributes.Acceleration), () =>
            targetPlayer.PhysicalAttributes.Acceleration = _templatePlayer.PhysicalAttributes.Acceleration);

        SaveIfSelected(nameof(targetPlayer.PhysicalAttributes.Agility), () =>
            targetPlayer.PhysicalAttributes.Agility = _templatePlayer.PhysicalAttributes.Agility);

        SaveIfSelected(nameof(targetPlayer.PhysicalAttributes.Balance), () =>
            targetPlayer.PhysicalAttributes.Balance = _templatePlayer.PhysicalAttributes.Balance);

        SaveIfSelected(nameof(targetPlayer.PhysicalAttributes.Jumping), () =>
            targetPlayer.PhysicalAttributes.Jumping = _templatePlayer.PhysicalAttributes.Jumping);

        SaveIfSelected(nameof(targetPlayer.PhysicalAttributes.LeftFoot), () =>
            targetPlayer.PhysicalAttributes.LeftFoot = _templatePlayer.PhysicalAttributes.LeftFoot);

        SaveIfSelected(nameof(targetPlayer.PhysicalAttributes.NaturalFitness), () =>
            targetPlayer.PhysicalAttributes.NaturalFitness = _templatePlayer.PhysicalAttributes.NaturalFitness);

        SaveIfSelected(nameof(targetPlayer.PhysicalAttributes.Pace), () =>
            targetPlayer.PhysicalAttributes.Pace = _templatePlayer.PhysicalAttributes.Pace);

        SaveIfSelected(nameof(targetPlayer.PhysicalAttributes.RightFoot), () =>
            targetPlayer.PhysicalAttributes.RightFoot = _templatePlayer.PhysicalAttributes.RightFoot);

        SaveIfSelected(nameof(targetPlayer.PhysicalAttributes.Stamina), () =>
            targetPlayer.PhysicalAttributes.Stamina = _templatePlayer.PhysicalAttributes.Stamina);

        SaveIfSelected(nameof(targetPlayer.PhysicalAttributes.Strength), () =>
            targetPlayer.PhysicalAttributes.Strength = _templatePlayer.PhysicalAttributes.Strength);
    }

    /// <summary>
    /// Copies the fourteen mental values. No member name repeats across the eight groups, so each
    /// selected string causes exactly one assignment per target. A new member whose name matched
    /// one in another group would make a single selection copy both.
    /// </summary>
    private void SaveMentalAttributes(Player targetPlayer)
    {
        SaveIfSelected(nameof(targetPlayer.MentalAttributes.Aggression), () =>
            targetPlayer.MentalAttributes.Aggression = _templatePlayer.MentalAttributes.Aggression);

        SaveIfSelected(nameof(targetPlayer.MentalAttributes.Anticipation), () =>
            targetPlayer.MentalAttributes.Anticipation = _templatePlayer.MentalAttributes.Anticipation);

        SaveIfSelected(nameof(targetPlayer.MentalAttributes.Bravery), () =>
            targetPlayer.MentalAttributes.Bravery = _templatePlayer.MentalAttributes.Bravery);

        SaveIfSelected(nameof(targetPlayer.MentalAttributes.Composure), () =>
            targetPlayer.MentalAttributes.Composure = _templatePlayer.MentalAttributes.Composure);

        SaveIfSelected(nameof(targetPlayer.MentalAttributes.Concentration), () =>
            targetPlayer.MentalAttributes.Concentration = _templatePlayer.MentalAttributes.Concentration);

        SaveIfSelected(nameof(targetPlayer.MentalAttributes.Vision), () =>
            targetPlayer.MentalAttributes.Vision = _templatePlayer.MentalAttributes.Vision);

        SaveIfSelected(nameof(targetPlayer.MentalAttributes.Decisions), () =>
            targetPlayer.MentalAttributes.Decisions = _templatePlayer.MentalAttributes.Decisions);

        SaveIfSelected(nameof(targetPlayer.MentalAttributes.Determination), () =>
            targetPlayer.MentalAttributes.Determination = _templatePlayer.MentalAttributes.Determination);

        SaveIfSelected(nameof(targetPlayer.MentalAttributes.Flair), () =>
            targetPlayer.MentalAttributes.Flair = _templatePlayer.MentalAttributes.Flair);

        SaveIfSelected(nameof(targetPlayer.MentalAttributes.Leadership), () =>
            targetPlayer.MentalAttributes.Leadership = _templatePlayer.MentalAttributes.Leadership);

        SaveIfSelected(nameof(targetPlayer.MentalAttributes.OffTheBall), () =>
            targetPlayer.MentalAttributes.OffTheBall = _templatePlayer.MentalAttributes.OffTheBall);

        SaveIfSelected(nameof(targetPlayer.MentalAttributes.Positioning), () =>
            targetPlayer.MentalAttributes.Positioning = _templatePlayer.MentalAttributes.Positioning);

        SaveIfSelected(nameof(targetPlayer.MentalAttributes.Teamwork), () =>
            targetPlayer.MentalAttributes.Teamwork = _templatePlayer.MentalAttributes.Teamwork);

        SaveIfSelected(nameof(targetPlayer.MentalAttributes.Workrate), () =>
            targetPlayer.MentalAttributes.Workrate = _templatePlayer.MentalAttributes.Workrate);
    }

    /// <summary>
    /// Copies the fourteen technical values. Keys follow the property spelling exactly, for example
    /// "Longthrows" beside "LongShots", and the comparison is case-sensitive, so "LongThrows" would
    /// select nothing.
    /// </summary>
    private void SaveTechnicalAttributes(Player targetPlayer)
    {
        SaveIfSelected(nameof(targetPlayer.TechnicalAttributes.Corners), () =>
            targetPlayer.TechnicalAttributes.Corners = _templatePlayer.TechnicalAttributes.Corners);

        SaveIfSelected(nameof(targetPlayer.TechnicalAttributes.Crossing), () =>
            targetPlayer.TechnicalAttributes.Crossing = _templatePlayer.TechnicalAttributes.Crossing);

        SaveIfSelected(nameof(targetPlayer.TechnicalAttributes.Dribbling), () =>
            targetPlayer.TechnicalAttributes.Dribbling = _templatePlayer.TechnicalAttributes.Dribbling);

        SaveIfSelected(nameof(targetPlayer.TechnicalAttributes.Finishing), () =>
            targetPlayer.TechnicalAttributes.Finishing = _templatePlayer.TechnicalAttributes.Finishing);

        SaveIfSelected(nameof(targetPlayer.TechnicalAttributes.FirstTouch), () =>
            targetPlayer.TechnicalAttributes.FirstTouch = _templatePlayer.TechnicalAttributes.FirstTouch);

        SaveIfSelected(nameof(targetPlayer.TechnicalAttributes.Freekicks), () =>
            targetPlayer.TechnicalAttributes.Freekicks = _templatePlayer.TechnicalAttributes.Freekicks);

        SaveIfSelected(nameof(targetPlayer.TechnicalAttributes.Heading), () =>
            targetPlayer.TechnicalAttributes.Heading = _templatePlayer.TechnicalAttributes.Heading);

        SaveIfSelected(nameof(targetPlayer.TechnicalAttributes.LongShots), () =>
            targetPlayer.TechnicalAttributes.LongShots = _templatePlayer.TechnicalAttributes.LongShots);

        SaveIfSelected(nameof(targetPlayer.TechnicalAttributes.Longthrows), () =>
            targetPlayer.TechnicalAttributes.Longthrows = _templatePlayer.TechnicalAttributes.Longthrows);

        SaveIfSelected(nameof(targetPlayer.TechnicalAttributes.Marking), () =>
            targetPlayer.TechnicalAttributes.Marking = _templatePlayer.TechnicalAttributes.Marking);

        SaveIfSelected(nameof(targetPlayer.TechnicalAttributes.Passing), () =>
            targetPlayer.TechnicalAttributes.Passing = _templatePlayer.TechnicalAttributes.Passing);

        SaveIfSelected(nameof(targetPlayer.TechnicalAttributes.PenaltyTaking), () =>
            targetPlayer.TechnicalAttributes.PenaltyTaking = _templatePlayer.TechnicalAttributes.PenaltyTaking);

        SaveIfSelected(nameof(targetPlayer.TechnicalAttributes.Tackling), () =>
            targetPlayer.TechnicalAttributes.Tackling = _templatePlayer.TechnicalAttributes.Tackling);

        SaveIfSelected(nameof(targetPlayer.TechnicalAttributes.Technique), () =>
            targetPlayer.TechnicalAttributes.Technique = _templatePlayer.TechnicalAttributes.Technique);
    }

    /// <summary>
    /// Copies the eleven goalkeeper values from GoalKeeperAttributes. Selecting "Goalkeeper" copies
    /// the position value in SavePositions, not any of these.
    /// </summary>
    private void SaveGoalkeeperAttributes(Player targetPlayer)
    {
        SaveIfSelected(nameof(targetPlayer.GoalKeeperAttributes.AerialAbility), () =>
            targetPlayer.GoalKeeperAttributes.AerialAbility = _templatePlayer.GoalKeeperAttributes.AerialAbility);

        SaveIfSelected(nameof(targetPlayer.GoalKeeperAttributes.CommandOfArea), () =>
            targetPlayer.GoalKeeperAttributes.CommandOfArea = _templatePlayer.GoalKeeperAttributes.CommandOfArea);

        SaveIfSelected(nameof(targetPlayer.GoalKeeperAttributes.Communication), () =>
            targetPlayer.GoalKeeperAttributes.Communication = _templatePlayer.GoalKeeperAttributes.Communication);

        SaveIfSelected(nameof(targetPlayer.GoalKeeperAttributes.Eccentricity), () =>
            targetPlayer.GoalKeeperAttributes.Eccentricity = _templatePlayer.GoalKeeperAttributes.Eccentricity);

        SaveIfSelected(nameof(targetPlayer.GoalKeeperAttributes.Handling), () =>
            targetPlayer.GoalKeeperAttributes.Handling = _templatePlayer.GoalKeeperAttributes.Handling);

        SaveIfSelected(nameof(targetPlayer.GoalKeeperAttributes.Kicking), () =>
            targetPlayer.GoalKeeperAttributes.Kicking = _templatePlayer.GoalKeeperAttributes.Kicking);

        SaveIfSelected(nameof(targetPlayer.GoalKeeperAttributes.OneOnOnes), () =>
            targetPlayer.GoalKeeperAttributes.OneOnOnes = _templatePlayer.GoalKeeperAttributes.OneOnOnes);

        SaveIfSelected(nameof(targetPlayer.GoalKeeperAttributes.Reflexes), () =>
            targetPlayer.GoalKeeperAttributes.Reflexes = _templatePlayer.GoalKeeperAttributes.Reflexes);

        SaveIfSelected(nameof(targetPlayer.GoalKeeperAttributes.RushingOut), () =>
            targetPlayer.GoalKeeperAttributes.RushingOut = _templatePlayer.GoalKeeperAttributes.RushingOut);

        SaveIfSelected(nameof(targetPlayer.GoalKeeperAttributes.TendencyToPunch), () =>
            targetPlayer.GoalKeeperAttributes.TendencyToPunch = _templatePlayer.GoalKeeperAttributes.TendencyToPunch);

        SaveIfSelected(nameof(targetPlayer.GoalKeeperAttributes.Throwing), () =>
            targetPlayer.GoalKeeperAttributes.Throwing = _templatePlayer.GoalKeeperAttributes.Throwing);
    }

    /// <summary>
    /// Copies the twenty-eight members that sit directly on Player rather than in a nested group
    /// object, so this group never dereferences a nested object.
    /// </summary>
    private void SavePersonalInformationProperties(Player targetPlayer)
    {
        // The three name values are independent keys. Selecting FirstNameAddress alone leaves the
        // target's last and common name values as they were.
        SaveIfSelected(nameof(targetPlayer.FirstNameAddress),
            () => targetPlayer.FirstNameAddress = _templatePlayer.FirstNameAddress);

        SaveIfSelected(nameof(targetPlayer.LastNameAddress),
            () => targetPlayer.LastNameAddress = _templatePlayer.LastNameAddress);

        SaveIfSelected(nameof(targetPlayer.CommonNameAddress),
            () => targetPlayer.CommonNameAddress = _templatePlayer.CommonNameAddress);

        SaveIfSelected(nameof(targetPlayer.Nation), () => targetPlayer.Nation = _templatePlayer.Nation);
        // CurrentAbility and PotentialAbility are copied independently, and nothing here compares
        // one with the other.
        SaveIfSelected(nameof(targetPlayer.CurrentAbility), () => targetPlayer.CurrentAbility = _templatePlayer.CurrentAbility);
        SaveIfSelected(nameof(targetPlayer.PotentialAbility), () => targetPlayer.PotentialAbility = _templatePlayer.PotentialAbility);
        SaveIfSelected(nameof(targetPlayer.Value), () => targetPlayer.Value = _templatePlayer.Value);

        SaveIfSelected(nameof(targetPlayer.AskValue), () =>
            targetPlayer.AskValue = _templatePlayer.AskValue);

        SaveIfSelected(nameof(targetPlayer.Height), () => targetPlayer.Height = _templatePlayer.Height);
        SaveIfSelected(nameof(targetPlayer.Weight), () => targetPlayer.Weight = _templatePlayer.Weight);
        SaveIfSelected(nameof(targetPlayer.Morale), () => targetPlayer.Morale = _templatePlayer.Morale);

        SaveIfSelected(nameof(targetPlayer.WorldReputation),
            () => targetPlayer.WorldReputation = _templatePlayer.WorldReputation);

        SaveIfSelected(nameof(targetPlayer.CurrentReputation),
            () => targetPlayer.CurrentReputation = _templatePlayer.CurrentReputation);

        SaveIfSelected(nameof(targetPlayer.HomeReputation),
            () => targetPlayer.HomeReputation = _templatePlayer.HomeReputation);

        // JoinedClubDate, DaysInCountry and Born are assigned from the template as they are.
        // Nothing here derives them from the target's own club or country.
        SaveIfSelected(nameof(targetPlayer.JoinedClubDate),
            () => targetPlayer.JoinedClubDate = _templatePlayer.JoinedClubDate);

        SaveIfSelected(nameof(targetPlayer.DaysInCountry),
            () => targetPlayer.DaysInCountry = _templatePlayer.DaysInCountry);

        SaveIfSelected(nameof(targetPlayer.Ethnicity), () => targetPlayer.Ethnicity = _templatePlayer.Ethnicity);
        SaveIfSelected(nameof(targetPlayer.SkinColour), () => targetPlayer.SkinColour = _templatePlayer.SkinColour);

        SaveIfSelected(nameof(targetPlayer.HairColour),
            () => targetPlayer.HairColour = _templatePlayer.HairColour);

        SaveIfSelected(nameof(targetPlayer.HairLength),
            () => targetPlayer.HairLength = _templatePlayer.HairLength);

        SaveIfSelected(nameof(targetPlayer.Born), () => targetPlayer.Born = _templatePlayer.Born);
        SaveIfSelected(nameof(targetPlayer.IntCaps), () => targetPlayer.IntCaps = _templatePlayer.IntCaps);
        SaveIfSelected(nameof(targetPlayer.IntGoals), () => targetPlayer.IntGoals = _templatePlayer.IntGoals);
        SaveIfSelected(nameof(targetPlayer.U21Caps), () => targetPlayer.U21Caps = _templatePlayer.U21Caps);
        SaveIfSelected(nameof(targetPlayer.U21Goals), () => targetPlayer.U21Goals = _templatePlayer.U21Goals);

        SaveIfSelected(nameof(targetPlayer.IsRetiring),
            () => targetPlayer.IsRetiring = _templatePlayer.IsRetiring);

        SaveIfSelected(nameof(targetPlayer.CityOfBirth),
            () => targetPlayer.CityOfBirth = _templatePlayer.CityOfBirth);

        SaveIfSelected(nameof(targetPlayer.PreferedMoves),
            () => targetPlayer.PreferedMoves = _templatePlayer.PreferedMoves);
    }
}
