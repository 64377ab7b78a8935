/*
 * Builds the starting table of position roles and duties: for each role and duty it pairs a list
 * of attribute names, each carrying a true or false flag. SetDefaults repeats one pattern per
 * entry. It creates a RoleAndDutiesAttributes for a PositionRole value, fills a
 * List<DutyAttribute>, attaches that list under a single RoleDuty with AddDuty, and passes the
 * object to AddOrUpdateRole. A role with several duties is passed in several times, each time as a
 * separate object holding one duty. No local outlives its block, so the method's whole effect is
 * that series of AddOrUpdateRole calls, in source order.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Framework.Scout.Attributes.RolesAndDuties;

namespace Norvatec.Framework.Scout.Settings.Defaults
{
    using PositionRole = Norvatec.Framework.GameObjects.Enums.PositionRole;
    internal partial class DefaultPositionRolesAndDutiesSettings
    {
        /// <summary>
        /// Makes 85 AddOrUpdateRole calls, one per block between the dashed separators. No block
        /// reads anything another block built, so a block can be moved, added or removed on its
        /// own. The one thing that changes with order is the sequence in which repeated
        /// PositionRole values arrive. SweeperKeeper, for instance, arrives three times: first with
        /// Defend, then Support, then Attack.
        /// </summary>
        private void SetDefaults()
        {
            #region PrimaryPositions

            // Each block creates its own RoleAndDutiesAttributes even when the PositionRole
            // repeats, so every object handed over in this method carries exactly one duty list.
            var goalkeeper = new RoleAndDutiesAttributes(PositionRole.Goalkeeper);
            // Nine names flagged true, then four flagged false, thirteen entries in all.
            // Throughout the file the true entries come first and a blank line sets off the false
            // ones, but each DutyAttribute holds its own flag, so position in the list carries no
            // meaning. The names are plain strings, so a misspelt name still compiles.
            var goalkeeperDefend = new List<DutyAttribute>
            {
                new("AerialAbility", true),
                new("CommandOfArea", true),
                new("Communication", true),
                new("Handling", true),
                new("Kicking", true),
                new("Reflexes", true),
                new("Concentration", true),
                new("Positioning", true),
                new("Agility", true),

                new("OneOnOnes", false),
                new("Throwing", false),
                new("Anticipation", false),
                new("Decisions", false)
            };
            // The list is attached before the object is handed over, so the object already holds
            // its Defend duty when AddOrUpdateRole receives it. Swapping these two steps would
            // hand over an object with no duty at that moment.
            goalkeeper.AddDuty(RoleDuty.Defend, goalkeeperDefend);

            // Goalkeeper reaches AddOrUpdateRole only here, and only with Defend.
            AddOrUpdateRole(goalkeeper);

            // ---

            var sweeperKeeper = new RoleAndDutiesAttributes(PositionRole.SweeperKeeper);
            // Eight true and eleven false, nineteen entries. Compared with the Goalkeeper list,
            // OneOnOnes and Anticipation are true here, while AerialAbility, Communication and
            // Handling drop to false. FirstTouch, Passing, RushingOut, Composure, Vision and
            // Acceleration are added, all flagged false.
            var sweeperKeeperDefend = new List<DutyAttribute>
            {
                new("CommandOfArea", true),
                new("Kicking", true),
                new("OneOnOnes", true),
                new("Reflexes", true),
                new("Anticipation", true),
                new("Concentration", true),
                new("Positioning", true),
                new("Agility", true),

                new("AerialAbility", false),
                new("Communication", false),
                new("FirstTouch", false),
                new("Handling", false),
                new("Passing", false),
                new("RushingOut", false),
                new("Throwing", false),
                new("Composure", false),
                new("Decisions", false),
                new("Vision", false),
                new("Acceleration", false)
            };
            // Defend is the only duty this object gets. The Support and Attack variants of
            // SweeperKeeper follow as two further objects, not as extra AddDuty calls on this one.
            sweeperKeeper.AddDuty(RoleDuty.Defend, sweeperKeeperDefend);

            // This is the first of three hand-overs of SweeperKeeper. The next two carry Support
            // and then Attack.
            AddOrUpdateRole(sweeperKeeper);

            // ---

            var sweeperKeeper_support = new RoleAndDutiesAttributes(PositionRole.SweeperKeeper);
            // Ten true and nine false. The only difference from the Defend list is that RushingOut
            // and Composure move from false to true; the other seventeen names keep the flags they
            // had there.
            var sweeperKeeperSupport = new List<DutyAttribute>
            {
                new("CommandOfArea", true),
                new("Kicking", true),
                new("OneOnOnes", true),
                new("Reflexes", true),
                new("RushingOut", true),
                new("Anticipation", true),
                new("Composure", true),
                new("Concentration", true),
                new("Positioning", true),
                new("Agility", true),

                new("AerialAbility", false),
                new("Communication", false),
                new("FirstTouch", false),
                new("Handling", false),
                new("Passing", false),
                new("Throwing", false),
                new("Decisions", false),
                new("Vision", false),
                new("Acceleration", false)
            };
            // The RoleDuty argument alone picks the duty. The suffix in the variable name plays no
            // part, so renaming a variable never changes which duty a list is filed under.
            sweeperKeeper_support.AddDuty(RoleDuty.Support, sweeperKeeperSupport);

            // The second SweeperKeeper object arrives after the Defend one. Any handling that
            // depends on which duty of a role arrives first follows the block order in this
            // method.
            AddOrUpdateRole(sweeperKeeper_support);

            // ---

            var sweeperKeeper_attack = new RoleAndDutiesAttributes(PositionRole.SweeperKeeper);
            // Twenty entries: the Support list plus Eccentricity as a false entry, with every
            // shared name keeping the same flag. Eccentricity appears in no other list in this
            // method.
            var sweeperKeeperAttack = new List<DutyAttribute>
            {
                new("CommandOfArea", true),
                new("Kicking", true),
                new("OneOnOnes", true),
                new("Reflexes", true),
                new("RushingOut", true),
                new("Anticipation", true),
                new("Composure", true),
                new("Concentration", true),
                new("Positioning", true),
                new("Agility", true),

                new("AerialAbility", false),
                new("Communication", false),
                new("Eccentricity", false),
                new("FirstTouch", false),
                new("Handling", false),
                new("Passing", false),
                new("Throwing", false),
                new("Decisions", false),
                new("Vision", false),
                new("Acceleration", false)
            };
            sweeperKeeper_attack.AddDuty(RoleDuty.Attack, sweeperKeeperAttack);

            // Last of the three SweeperKeeper hand-overs.
            AddOrUpdateRole(sweeperKeeper_attack);

            // ---

            var deepLyingPlaymaker = new RoleAndDutiesAttributes(PositionRole.DeepLyingPlaymaker);
            // Seven true and four false. The Defend entry for DeepLyingPlaymaker is set up here
            // among the defensive roles, while its Support entry comes much later, after
            // CentralMidfielder. Both blocks need checking when that role changes.
            var deepLyingPlaymakerDefend = new List<DutyAttribute>
            {
                new("FirstTouch", true),
                new("Passing", true),
                new("Technique", true),
                new("Composure", true),
                new("Decisions", true),
                new("Teamwork", true),
                new("Vision", true),

                new("Tackling", false),
                new("Anticipation", false),
                new("Positioning", false),
                new("Balance", false)
            };
            // Only Defend is attached here. The later DeepLyingPlaymaker Support block uses the
            // same seven true names and differs only on the false side.
            deepLyingPlaymaker.AddDuty(RoleDuty.Defend, deepLyingPlaymakerDefend);

            AddOrUpdateRole(deepLyingPlaymaker);

            // ---

            var ballPlayingDefender = new RoleAndDutiesAttributes(PositionRole.BallPlayingDefender);
            // Eight true and nine false, seventeen entries. This Defend list is the base the
            // Stopper and Cover lists below are compared with.
            var ballPlayingDefenderDefend = new List<DutyAttribute>
            {
                new("Heading", true),
                new("Marking", true),
                new("Passing", true),
                new("Tackling", true),
                new("Composure", true),
                new("Positioning", true),
                new("Jumping", true),
                new("Strength", true),

                new("FirstTouch", false),
                new("Technique", false),
                new("Aggression", false),
                new("Anticipation", false),
                new("Bravery", false),
                new("Concentration", false),
                new("Decisions", false),
                new("Vision", false),
                new("Pace", false)
            };
            ballPlayingDefender.AddDuty(RoleDuty.Defend, ballPlayingDefenderDefend);

            AddOrUpdateRole(ballPlayingDefender);

            // ---

            var ballPlayingDefender_stopper = new RoleAndDutiesAttributes(PositionRole.BallPlayingDefender);
            // Sixteen entries, ten true and six false. Against the Defend list, Marking drops to
            // false, Aggression, Bravery and Decisions rise to true, and Pace is left out. The
            // other names keep their flags.
            var ballPlayingDefenderStopper = new List<DutyAttribute>
            {
                new("Heading", true),
                new("Passing", true),
                new("Tackling", true),
                new("Aggression", true),
                new("Bravery", true),
                new("Composure", true),
                new("Decisions", true),
                new("Positioning", true),
                new("Jumping", true),
                new("Strength", true),

                new("FirstTouch", false),
                new("Marking", false),
                new("Technique", false),
                new("Anticipation", false),
                new("Concentration", false),
                new("Vision", false)
            };
            // Stopper and Cover duties are used only with BallPlayingDefender, CentralDefender and
            // NoNonsenseCentreBack. Every other role here gets some mix of Defend, Support and
            // Attack.
            ballPlayingDefender_stopper.AddDuty(RoleDuty.Stopper, ballPlayingDefenderStopper);

            AddOrUpdateRole(ballPlayingDefender_stopper);

            // ---

            var ballPlayingDefender_cover = new RoleAndDutiesAttributes(PositionRole.BallPlayingDefender);
            // Nine true and seven false. Against the Defend list, Heading, Jumping and Strength
            // fall to false, Anticipation, Concentration, Decisions and Pace rise to true, and
            // Aggression is dropped.
            var ballPlayingDefenderCover = new List<DutyAttribute>
            {
                new("Marking", true),
                new("Passing", true),
                new("Tackling", true),
                new("Anticipation", true),
                new("Composure", true),
                new("Concentration", true),
                new("Decisions", true),
                new("Positioning", true),
                new("Pace", true),

                new("FirstTouch", false),
                new("Heading", false),
                new("Technique", false),
                new("Bravery", false),
                new("Vision", false),
                new("Jumping", false),
                new("Strength", false)
            };
            ballPlayingDefender_cover.AddDuty(RoleDuty.Cover, ballPlayingDefenderCover);

            // BallPlayingDefender is handed over three times, in the order Defend, Stopper, Cover.
            AddOrUpdateRole(ballPlayingDefender_cover);

            // ---

            var centralDefender = new RoleAndDutiesAttributes(PositionRole.CentralDefender);
            // Six true and seven false, thirteen entries. This is the base list for the
            // CentralDefender Stopper and Cover variants that follow.
            var centralDefenderDefend = new List<DutyAttribute>
            {
                new("Heading", true),
                new("Marking", true),
                new("Tackling", true),
                new("Positioning", true),
                new("Jumping", true),
                new("Strength", true),

                new("Aggression", false),
                new("Anticipation", false),
                new("Bravery", false),
                new("Composure", false),
                new("Concentration", false),
                new("Decisions", false),
                new("Pace", false)
            };
            centralDefender.AddDuty(RoleDuty.Defend, centralDefenderDefend);

            AddOrUpdateRole(centralDefender);

            // ---

            var centralDefender_stopper = new RoleAndDutiesAttributes(PositionRole.CentralDefender);
            // Twelve entries, eight true and four false. It makes the same four changes to its
            // Defend list as the BallPlayingDefender Stopper list does to its own: Marking falls
            // to false, Aggression, Bravery and Decisions rise to true, and Pace is dropped.
            var centralDefenderStopper = new List<DutyAttribute>
            {
                new("Heading", true),
                new("Tackling", true),
                new("Aggression", true),
                new("Bravery", true),
                new("Decisions", true),
                new("Positioning", true),
                new("Jumping", true),
                new("Strength", true),

                new("Marking", false),
                new("Anticipation", false),
                new("Composure", false),
                new("Concentration", false)
            };
            centralDefender_stopper.AddDuty(RoleDuty.Stopper, centralDefenderStopper);

            AddOrUpdateRole(centralDefender_stopper);

            // ---

            var centralDefender_cover = new RoleAndDutiesAttributes(PositionRole.CentralDefender);
            // Seven true and five false. As with the BallPlayingDefender Cover list, Heading,
            // Jumping and Strength fall to false, Anticipation, Concentration, Decisions and Pace
            // rise to true, and Aggression is dropped. Bravery and Composure stay false.
            var centralDefenderCover = new List<DutyAttribute>
            {
                new("Marking", true),
                new("Tackling", true),
                new("Anticipation", true),
                new("Concentration", true),
                new("Decisions", true),
                new("Positioning", true),
                new("Pace", true),

                new("Heading", false),
                new("Bravery", false),
                new("Composure", false),
                new("Jumping", false),
                new("Strength", false)
            };
            centralDefender_cover.AddDuty(RoleDuty.Cover, centralDefenderCover);

            // Third and last CentralDefender object, completing the Defend, Stopper and Cover set.
            AddOrUpdateRole(centralDefender_cover);

            // ---

            var completeWingBack = new RoleAndDutiesAttributes(PositionRole.CompleteWingBack);
            // Twelve true and six false, eighteen entries.
            var completeWingBackSupport = new List<DutyAttribute>
            {
                new("Crossing", true),
                new("Dribbling", true),
                new("FirstTouch", true),
                new("Passing", true),
                new("Technique", true),
                new("Decisions", true),
                new("OffTheBall", true),
                new("Teamwork", true),
                new("Workrate", true),
                new("Acceleration", true),
                new("Pace", true),
                new("Stamina", true),

                new("Tackling", false),
                new("Anticipation", false),
                new("Composure", false),
                new("Flair", false),
                new("Agility", false),
                new("Balance", false)
            };
            completeWingBack.AddDuty(RoleDuty.Support, completeWingBackSupport);

            AddOrUpdateRole(completeWingBack);

            // ---

            var completeWingBack_attack = new RoleAndDutiesAttributes(PositionRole.CompleteWingBack);
            // Same eighteen names as the Support list. The only change is that Flair moves from
            // false to true, giving thirteen true and five false.
            var completeWingBackAttack = new List<DutyAttribute>
            {
                new("Crossing", true),
                new("Dribbling", true),
                new("FirstTouch", true),
                new("Passing", true),
                new("Technique", true),
                new("Decisions", true),
                new("Flair", true),
                new("OffTheBall", true),
                new("Teamwork", true),
                new("Workrate", true),
                new("Acceleration", true),
                new("Pace", true),
                new("Stamina", true),

                new("Tackling", false),
                new("Anticipation", false),
                new("Composure", false),
                new("Agility", false),
                new("Balance", false)
            };
            completeWingBack_attack.AddDuty(RoleDuty.Attack, completeWingBackAttack);

            // CompleteWingBack gets two entries, Support and Attack, and no Defend.
            AddOrUpdateRole(completeWingBack_attack);

            // ---

            var fullBack = new RoleAndDutiesAttributes(PositionRole.FullBack);
            // Five true and seven false, twelve entries.
            var fullBackDefend = new List<DutyAttribute>
            {
                new("Marking", true),
                new("Tackling", true),
                new("Anticipation", true),
                new("Concentration", true),
                new("Positioning", true),

                new("Crossing", false),
                new("Passing", false),
                new("Composure", false),
                new("Decisions", false),
                new("Teamwork", false),
                new("Pace", false),
                new("Stamina", false)
            };
            fullBack.AddDuty(RoleDuty.Defend, fullBackDefend);

            AddOrUpdateRole(fullBack);

            // ---

            var fullBack_support = new RoleAndDutiesAttributes(PositionRole.FullBack);
            // Seven true and eight false. Against Defend, Teamwork moves from false to true,
            // Workrate is added as true, and Dribbling and Technique are added as false.
            var fullBackSupport = new List<DutyAttribute>
            {
                new("Marking", true),
                new("Tackling", true),
                new("Anticipation", true),
                new("Concentration", true),
                new("Positioning", true),
                new("Teamwork", true),
                new("Workrate", true),

                new("Crossing", false),
                new("Dribbling", false),
                new("Passing", false),
                new("Technique", false),
                new("Composure", false),
                new("Decisions", false),
                new("Pace", false),
                new("Stamina", false)
            };
            fullBack_support.AddDuty(RoleDuty.Support, fullBackSupport);

            AddOrUpdateRole(fullBack_support);

            // ---

            var fullBack_attack = new RoleAndDutiesAttributes(PositionRole.FullBack);
            // Eight true and eleven false, nineteen entries. Against Support, Marking and
            // Concentration fall to false and Crossing, Pace and Stamina rise to true. FirstTouch,
            // OffTheBall, Acceleration and Agility are new, all false.
            var fullBackAttack = new List<DutyAttribute>
            {
                new("Crossing", true),
                new("Tackling", true),
                new("Anticipation", true),
                new("Positioning", true),
                new("Teamwork", true),
                new("Workrate", true),
                new("Pace", true),
                new("Stamina", true),

                new("Dribbling", false),
                new("FirstTouch", false),
                new("Marking", false),
                new("Passing", false),
                new("Technique", false),
                new("Composure", false),
                new("Concentration", false),
                new("Decisions", false),
                new("OffTheBall", false),
                new("Acceleration", false),
                new("Agility", false)
            };
            fullBack_attack.AddDuty(RoleDuty.Attack, fullBackAttack);

            // FullBack is handed over three times, in the order Defend, Support, Attack.
            AddOrUpdateRole(fullBack_attack);

            // ---

            var invertedWingBack = new RoleAndDutiesAttributes(PositionRole.InvertedWingBack);
            // Eight true and eight false, sixteen entries.
            var invertedWingBackDefend = new List<DutyAttribute>
            {
                new("Marking", true),
                new("Passing", true),
                new("Tackling", true),
                new("Anticipation", true),
                new("Decisions", true),
                new("Positioning", true),
                new("Teamwork", true),
                new("Workrate", true),

                new("Dribbling", false),
                new("FirstTouch", false),
                new("Technique", false),
                new("Concentration", false),
                new("OffTheBall", false),
                new("Acceleration", false),
                new("Agility", false),
                new("Stamina", false)
            };
            invertedWingBack.AddDuty(RoleDuty.Defend, invertedWingBackDefend);

            AddOrUpdateRole(invertedWingBack);

            // ---

            var invertedWingBack_support = new RoleAndDutiesAttributes(PositionRole.InvertedWingBack);
            // Eight true and nine false. Against Defend, Anticipation and Positioning fall to
            // false, OffTheBall and Stamina rise to true, and Composure is added as false.
            var invertedWingBackSupport = new List<DutyAttribute>
            {
                new("Marking", true),
                new("Passing", true),
                new("Tackling", true),
                new("Decisions", true),
                new("OffTheBall", true),
                new("Teamwork", true),
                new("Workrate", true),
                new("Stamina", true),

                new("Dribbling", false),
                new("FirstTouch", false),
                new("Technique", false),
                new("Anticipation", false),
                new("Composure", false),
                new("Concentration", false),
                new("Positioning", false),
                new("Acceleration", false),
                new("Agility", false)
            };
            invertedWingBack_support.AddDuty(RoleDuty.Support, invertedWingBackSupport);

            AddOrUpdateRole(invertedWingBack_support);

            // ---

            var invertedWingBack_attack = new RoleAndDutiesAttributes(PositionRole.InvertedWingBack);
            // Eleven true and nine false. Against Support, Dribbling, Technique and Acceleration
            // rise to true, and LongShots, Flair and Pace are added as false. The remaining names
            // keep their flags.
            var invertedWingBackAttack = new List<DutyAttribute>
            {
                new("Dribbling", true),
                new("Marking", true),
                new("Passing", true),
                new("Tackling", true),
                new("Technique", true),
                new("Decisions", true),
                new("OffTheBall", true),
                new("Teamwork", true),
                new("Workrate", true),
                new("Acceleration", true),
                new("Stamina", true),

                new("FirstTouch", false),
                new("LongShots", false),
                new("Anticipation", false),
                new("Composure", false),
                new("Concentration", false),
                new("Flair", false),
                new("Positioning", false),
                new("Agility", false),
                new("Pace", false)
            };
            invertedWingBack_attack.AddDuty(RoleDuty.Attack, invertedWingBackAttack);

            // Last of three InvertedWingBack objects: Defend, Support, Attack.
            AddOrUpdateRole(invertedWingBack_attack);

            // ---

            var libero = new RoleAndDutiesAttributes(PositionRole.Libero);
            // Eleven true and five false, sixteen entries.
            var liberoSupport = new List<DutyAttribute>
            {
                new("FirstTouch", true),
                new("Marking", true),
                new("Passing", true),
                new("Tackling", true),
                new("Anticipation", true),
                new("Composure", true),
                new("Concentration", true),
                new("Decisions", true),
                new("Positioning", true),
                new("Teamwork", true),
                new("Vision", true),

                new("Dribbling", false),
                new("Heading", false),
                new("Technique", false),
                new("Bravery", false),
                new("Flair", false)
            };
            libero.AddDuty(RoleDuty.Support, liberoSupport);

            AddOrUpdateRole(libero);

            // ---

            var libero_attack = new RoleAndDutiesAttributes(PositionRole.Libero);
            // Twenty-three entries, thirteen true and ten false. This is the longest list in the
            // method; the shortest, for the Winger Attack entry, has eight.
            var liberoAttack = new List<DutyAttribute>
            {
                new("Dribbling", true),
                new("FirstTouch", true),
                new("Marking", true),
                new("Passing", true),
                new("Tackling", true),
                new("Anticipation", true),
                new("Composure", true),
                new("Concentration", true),
                new("Decisions", true),
                new("Flair", true),
                new("Positioning", true),
                new("Teamwork", true),
                new("Pace", true),

                new("Heading", false),
                new("LongShots", false),
                new("Technique", false),
                new("Bravery", false),
                new("Acceleration", false),
                new("Agility", false),
                new("Balance", false),
                new("Jumping", false),
                new("Stamina", false),
                new("Strength", false)
            };
            libero_attack.AddDuty(RoleDuty.Attack, liberoAttack);

            // Libero gets Support and Attack entries only.
            AddOrUpdateRole(libero_attack);

            // ---

            var noNonsenseCentreBack = new RoleAndDutiesAttributes(PositionRole.NoNonsenseCentreBack);
            // Six true and five false, eleven entries. This is the base for the
            // NoNonsenseCentreBack Stopper and Cover variants.
            var noNonsenseCentreBackDefend = new List<DutyAttribute>
            {
                new("Heading", true),
                new("Marking", true),
                new("Tackling", true),
                new("Positioning", true),
                new("Jumping", true),
                new("Strength", true),

                new("Aggression", false),
                new("Anticipation", false),
                new("Bravery", false),
                new("Concentration", false),
                new("Pace", false)
            };
            noNonsenseCentreBack.AddDuty(RoleDuty.Defend, noNonsenseCentreBackDefend);

            AddOrUpdateRole(noNonsenseCentreBack);

            // ---

            var noNonsenseCentreBack_stopper = new RoleAndDutiesAttributes(PositionRole.NoNonsenseCentreBack);
            // Seven true and three false. Against Defend, Marking falls to false, Aggression and
            // Bravery rise to true, and Pace is dropped. Unlike the other two Stopper lists,
            // Decisions appears in neither this list nor its Defend list.
            var noNonsenseCentreBackStopper = new List<DutyAttribute>
            {
                new("Heading", true),
                new("Tackling", true),
                new("Aggression", true),
                new("Bravery", true),
                new("Positioning", true),
                new("Jumping", true),
                new("Strength", true),

                new("Marking", false),
                new("Anticipation", false),
                new("Concentration", false)
            };
            noNonsenseCentreBack_stopper.AddDuty(RoleDuty.Stopper, noNonsenseCentreBackStopper);

            AddOrUpdateRole(noNonsenseCentreBack_stopper);

            // ---

            var noNonsenseCentreBack_cover = new RoleAndDutiesAttributes(PositionRole.NoNonsenseCentreBack);
            // Six true and four false. Against Defend, Heading, Jumping and Strength fall to
            // false, Anticipation, Concentration and Pace rise to true, and Aggression is dropped.
            var noNonsenseCentreBackCover = new List<DutyAttribute>
            {
                new("Marking", true),
                new("Tackling", true),
                new("Anticipation", true),
                new("Concentration", true),
                new("Positioning", true),
                new("Pace", true),

                new("Heading", false),
                new("Bravery", false),
                new("Jumping", false),
                new("Strength", false)
            };
            noNonsenseCentreBack_cover.AddDuty(RoleDuty.Cover, noNonsenseCentreBackCover);

            // Completes the Defend, Stopper and Cover set for NoNonsenseCentreBack.
            AddOrUpdateRole(noNonsenseCentreBack_cover);

            // ---

            var noNonsenseFullBack = new RoleAndDutiesAttributes(PositionRole.NoNonsenseFullBack);
            // Five true and five false, ten entries. NoNonsenseFullBack is given only this Defend
            // duty.
            var noNonsenseFullBackDefend = new List<DutyAttribute>
            {
                new("Marking", true),
                new("Tackling", true),
                new("Anticipation", true),
                new("Positioning", true),
                new("Strength", true),

                new("Heading", false),
                new("Aggression", false),
                new("Bravery", false),
                new("Concentration", false),
                new("Teamwork", false)
            };
            noNonsenseFullBack.AddDuty(RoleDuty.Defend, noNonsenseFullBackDefend);

            AddOrUpdateRole(noNonsenseFullBack);

            // ---

            var wideCentreBack = new RoleAndDutiesAttributes(PositionRole.WideCentreBack);
            // Eight true and nine false, seventeen entries. This list is filed under Defend.
            var wideCentreBackDefender = new List<DutyAttribute>
            {
                new("Crossing", true),
                new("Heading", true),
                new("Marking", true),
                new("Tackling", true),
                new("Positioning", true),
                new("Jumping", true),
                new("Stamina", true),
                new("Strength", true),

                new("Dribbling", false),
                new("Aggression", false),
                new("Anticipation", false),
                new("Bravery", false),
                new("Composure", false),
                new("Concentration", false),
                new("Decisions", false),
                new("Workrate", false),
                new("Pace", false)
            };
            wideCentreBack.AddDuty(RoleDuty.Defend, wideCentreBackDefender);

            AddOrUpdateRole(wideCentreBack);

            // ---

            var wideCentreBack_support = new RoleAndDutiesAttributes(PositionRole.WideCentreBack);
            // Ten true and eight false. Against Defend, Dribbling and Pace rise to true and
            // OffTheBall is added as false. The variable name ends in defender, but the list is
            // attached below under Support.
            var wideCentreBack_support_defender = new List<DutyAttribute>
            {
                new("Crossing", true),
                new("Dribbling", true),
                new("Heading", true),
                new("Marking", true),
                new("Tackling", true),
                new("Positioning", true),
                new("Jumping", true),
                new("Pace", true),
                new("Stamina", true),
                new("Strength", true),

                new("Aggression", false),
                new("Anticipation", false),
                new("Bravery", false),
                new("Composure", false),
                new("Concentration", false),
                new("Decisions", false),
                new("OffTheBall", false),
                new("Workrate", false)
            };
            // The duty argument is Support, so this list becomes the Support entry regardless of
            // the variable's name.
            wideCentreBack_support.AddDuty(RoleDuty.Support, wideCentreBack_support_defender);

            AddOrUpdateRole(wideCentreBack_support);

            // ---

            var wideCentreBack_attack = new RoleAndDutiesAttributes(PositionRole.WideCentreBack);
            // Same eighteen names as the Support list. Only OffTheBall and Positioning trade
            // flags: OffTheBall becomes true and Positioning false.
            var wideCentreBackAttack = new List<DutyAttribute>
            {
                new("Crossing", true),
                new("Dribbling", true),
                new("Heading", true),
                new("Marking", true),
                new("Tackling", true),
                new("OffTheBall", true),
                new("Jumping", true),
                new("Pace", true),
                new("Stamina", true),
                new("Strength", true),

                new("Aggression", false),
                new("Anticipation", false),
                new("Bravery", false),
                new("Composure", false),
                new("Concentration", false),
                new("Decisions", false),
                new("Positioning", false),
                new("Workrate", false)
            };
            wideCentreBack_attack.AddDuty(RoleDuty.Attack, wideCentreBackAttack);

            // WideCentreBack is handed over three times: Defend, Support, Attack.
            AddOrUpdateRole(wideCentreBack_attack);

            // ---

            var wingBack = new RoleAndDutiesAttributes(PositionRole.WingBack);
            // Eight true and ten false, eighteen entries.
            var wingBackDefend = new List<DutyAttribute>
            {
                new("Marking", true),
                new("Tackling", true),
                new("Anticipation", true),
                new("Positioning", true),
                new("Teamwork", true),
                new("Workrate", true),
                new("Acceleration", true),
                new("Stamina", true),

                new("Crossing", false),
                new("Dribbling", false),
                new("FirstTouch", false),
                new("Passing", false),
                new("Technique", false),
                new("Concentration", false),
                new("Decisions", false),
                new("OffTheBall", false),
                new("Agility", false),
                new("Pace", false)
            };
            wingBack.AddDuty(RoleDuty.Defend, wingBackDefend);

            AddOrUpdateRole(wingBack);

            // ---

            var wingBack_support = new RoleAndDutiesAttributes(PositionRole.WingBack);
            // Seven true and seven false, fourteen entries.
            var wingBackSupport = new List<DutyAttribute>
            {
                new("Crossing", true),
                new("Dribbling", true),
                new("Marking", true),
                new("Tackling", true),
                new("OffTheBall", true),
                new("Teamwork", true),
                new("Workrate", true),

                new("FirstTouch", false),
                new("Passing", false),
                new("Technique", false),
                new("Anticipation", false),
                new("Concentration", false),
                new("Decisions", false),
                new("Positioning", false)
            };
            wingBack_support.AddDuty(RoleDuty.Support, wingBackSupport);

            AddOrUpdateRole(wingBack_support);

            // ---

            var wingBack_attack = new RoleAndDutiesAttributes(PositionRole.WingBack);
            // Ten true and nine false, nineteen entries.
            var wingBack_attack_Attack = new List<DutyAttribute>
            {
                new("Crossing", true),
                new("Dribbling", true),
                new("Tackling", true),
                new("Technique", true),
                new("OffTheBall", true),
                new("Teamwork", true),
                new("Workrate", true),
                new("Acceleration", true),
                new("Pace", true),
                new("Stamina", true),

                new("FirstTouch", false),
                new("Marking", false),
                new("Passing", false),
                new("Anticipation", false),
                new("Concentration", false),
                new("Decisions", false),
                new("Flair", false),
                new("Positioning", false),
                new("Agility", false)
            };
            wingBack_attack.AddDuty(RoleDuty.Attack, wingBack_attack_Attack);

            // Last of three WingBack objects.
            AddOrUpdateRole(wingBack_attack);

            // ---

            var AdvancedPlaymaker = new RoleAndDutiesAttributes(PositionRole.AdvancedPlaymaker);
            // Eight true and four false, twelve entries.
            var AdvancedPlaymakerSupport = new List<DutyAttribute>
            {
                new("FirstTouch", true),
                new("Passing", true),
                new("Technique", true),
                new("Composure", true),
                new("Decisions", true),
                new("OffTheBall", true),
                new("Teamwork", true),
                new("Vision", true),

                new("Dribbling", false),
                new("Anticipation", false),
                new("Flair", false),
                new("Agility", false)
            };
            AdvancedPlaymaker.AddDuty(RoleDuty.Support, AdvancedPlaymakerSupport);

            AddOrUpdateRole(AdvancedPlaymaker);

            // ---

            var AdvancedPlaymaker_attack = new RoleAndDutiesAttributes(PositionRole.AdvancedPlaymaker);
            // Nine true and four false. Against Support, Dribbling moves to true and Acceleration
            // is added as false. This list matches the WidePlaymaker Attack list name for name and
            // flag for flag.
            var AdvancedPlaymakerAttack = new List<DutyAttribute>
            {
                new("Dribbling", true),
                new("FirstTouch", true),
                new("Passing", true),
                new("Technique", true),
                new("Composure", true),
                new("Decisions", true),
                new("OffTheBall", true),
                new("Teamwork", true),
                new("Vision", true),

                new("Anticipation", false),
                new("Flair", false),
                new("Acceleration", false),
                new("Agility", false)
            };
            AdvancedPlaymaker_attack.AddDuty(RoleDuty.Attack, AdvancedPlaymakerAttack);

            AddOrUpdateRole(AdvancedPlaymaker_attack);

            // ---

            var Anchor = new RoleAndDutiesAttributes(PositionRole.Anchor);
            // Six true and three false, nine entries, filed under Defend. Anchor gets no other
            // duty.
            var AnchorDefender = new List<DutyAttribute>
            {
                new("Marking", true),
                new("Tackling", true),
                new("Anticipation", true),
                new("Concentration", true),
                new("Decisions", true),
                new("Positioning", true),

                new("Composure", false),
                new("Teamwork", false),
                new("Strength", false)
            };
            Anchor.AddDuty(RoleDuty.Defend, AnchorDefender);

            AddOrUpdateRole(Anchor);

            // ---

            var AttackingMidfielder = new RoleAndDutiesAttributes(PositionRole.AttackingMidfielder);
            // Eight true and three false, eleven entries.
            var AttackingMidfielderSupport = new List<DutyAttribute>
            {
                new("FirstTouch", true),
                new("LongShots", true),
                new("Passing", true),
                new("Technique", true),
                new("Anticipation", true),
                new("Decisions", true),
                new("Flair", true),
                new("OffTheBall", true),

                new("Dribbling", false),
                new("Composure", false),
                new("Vision", false)
            };
            AttackingMidfielder.AddDuty(RoleDuty.Support, AttackingMidfielderSupport);

            AddOrUpdateRole(AttackingMidfielder);

            // ---

            var AttackingMidfielder_attack = new RoleAndDutiesAttributes(PositionRole.AttackingMidfielder);
            // Nine true and four false. Against Support, Dribbling moves to true, and Finishing
            // and Agility are added as false.
            var AttackingMidfielder_Attack = new List<DutyAttribute>
            {
                new("Dribbling", true),
                new("FirstTouch", true),
                new("LongShots", true),
                new("Passing", true),
                new("Technique", true),
                new("Anticipation", true),
                new("Decisions", true),
                new("Flair", true),
                new("OffTheBall", true),

                new("Finishing", false),
                new("Composure", false),
                new("Vision", false),
                new("Agility", false)
            };
            AttackingMidfielder_attack.AddDuty(RoleDuty.Attack, AttackingMidfielder_Attack);

            AddOrUpdateRole(AttackingMidfielder_attack);

            // ---

            var BallWinningMidfielder = new RoleAndDutiesAttributes(PositionRole.BallWinningMidfielder);
            // Five true and six false, eleven entries.
            var BallWinningMidfielderDefender = new List<DutyAttribute>
            {
                new("Tackling", true),
                new("Aggression", true),
                new("Anticipation", true),
                new("Teamwork", true),
                new("Workrate", true),

                new("Marking", false),
                new("Bravery", false),
                new("Concentration", false),
                new("Positioning", false),
                new("Agility", false),
                new("Pace", false)
            };
            BallWinningMidfielder.AddDuty(RoleDuty.Defend, BallWinningMidfielderDefender);

            AddOrUpdateRole(BallWinningMidfielder);

            // ---

            var ballWinningMidfielder_support = new RoleAndDutiesAttributes(PositionRole.BallWinningMidfielder);
            // Six true and seven false. Against Defend, Stamina is added as true, Passing and
            // Strength are added as false, and Positioning is dropped.
            var BallWinningMidfielderSupport = new List<DutyAttribute>
            {
                new("Tackling", true),
                new("Aggression", true),
                new("Anticipation", true),
                new("Teamwork", true),
                new("Workrate", true),
                new("Stamina", true),

                new("Marking", false),
                new("Passing", false),
                new("Bravery", false),
                new("Concentration", false),
                new("Agility", false),
                new("Pace", false),
                new("Strength", false)
            };
            ballWinningMidfielder_support.AddDuty(RoleDuty.Support, BallWinningMidfielderSupport);

            AddOrUpdateRole(ballWinningMidfielder_support);

            // ---

            var BoxToBoxMidfielder = new RoleAndDutiesAttributes(PositionRole.BoxToBoxMidfielder);
            // Five true and fourteen false, nineteen entries. No other list in the method has as
            // many false entries.
            var BoxToBoxMidfielderSupport = new List<DutyAttribute>
            {
                new("Passing", true),
                new("Tackling", true),
                new("OffTheBall", true),
                new("Teamwork", true),
                new("Stamina", true),

                new("Dribbling", false),
                new("Finishing", false),
                new("FirstTouch", false),
                new("LongShots", false),
                new("Technique", false),
                new("Aggression", false),
                new("Anticipation", false),
                new("Composure", false),
                new("Decisions", false),
                new("Positioning", false),
                new("Acceleration", false),
                new("Balance", false),
                new("Pace", false),
                new("Strength", false)
            };
            BoxToBoxMidfielder.AddDuty(RoleDuty.Support, BoxToBoxMidfielderSupport);

            // BoxToBoxMidfielder gets only this Support entry.
            AddOrUpdateRole(BoxToBoxMidfielder);

            // ---

            var Carrilero = new RoleAndDutiesAttributes(PositionRole.Carrilero);
            // Seven true and seven false, fourteen entries. Carrilero gets only Support.
            var CarrileroSupport = new List<DutyAttribute>
            {
                new("FirstTouch", true),
                new("Passing", true),
                new("Tackling", true),
                new("Decisions", true),
                new("Positioning", true),
                new("Teamwork", true),
                new("Stamina", true),

                new("Technique", false),
                new("Anticipation", false),
                new("Composure", false),
                new("Concentration", false),
                new("OffTheBall", false),
                new("Vision", false),
                new("Workrate", false)
            };
            Carrilero.AddDuty(RoleDuty.Support, CarrileroSupport);

            AddOrUpdateRole(Carrilero);

            // ---

            var CentralMidfielder_defend = new RoleAndDutiesAttributes(PositionRole.CentralMidfielder);
            // Five true and nine false, fourteen entries. The variable name ends in support, but
            // it is filed under Defend on the AddDuty call below.
            var CentralMidfielder_defend_support = new List<DutyAttribute>
            {
                new("Tackling", true),
                new("Concentration", true),
                new("Decisions", true),
                new("Positioning", true),
                new("Teamwork", true),

                new("FirstTouch", false),
                new("Marking", false),
                new("Passing", false),
                new("Technique", false),
                new("Aggression", false),
                new("Anticipation", false),
                new("Composure", false),
                new("Workrate", false),
                new("Stamina", false)
            };
            // Defend is what this object receives; the name of the list passed in has no bearing
            // on that.
            CentralMidfielder_defend.AddDuty(RoleDuty.Defend, CentralMidfielder_defend_support);

            AddOrUpdateRole(CentralMidfielder_defend);

            // ---

            var CentralMidfielder_support = new RoleAndDutiesAttributes(PositionRole.CentralMidfielder);
            // Five true and eight false, thirteen entries.
            var CentralMidfielder_support_support = new List<DutyAttribute>
            {
                new("FirstTouch", true),
                new("Passing", true),
                new("Tackling", true),
                new("Decisions", true),
                new("Teamwork", true),

                new("Technique", false),
                new("Anticipation", false),
                new("Composure", false),
                new("Concentration", false),
                new("OffTheBall", false),
                new("Vision", false),
                new("Workrate", false),
                new("Stamina", false)
            };
            CentralMidfielder_support.AddDuty(RoleDuty.Support, CentralMidfielder_support_support);

            AddOrUpdateRole(CentralMidfielder_support);

            // ---

            var CentralMidfielder_attack = new RoleAndDutiesAttributes(PositionRole.CentralMidfielder);
            // Four true and ten false, fourteen entries. Only FirstTouch, Passing, Decisions and
            // OffTheBall carry a true flag.
            var CentralMidfielder_attack_attack = new List<DutyAttribute>
            {
                new("FirstTouch", true),
                new("Passing", true),
                new("Decisions", true),
                new("OffTheBall", true),

                new("LongShots", false),
                new("Tackling", false),
                new("Technique", false),
                new("Anticipation", false),
                new("Composure", false),
                new("Teamwork", false),
                new("Vision", false),
                new("Workrate", false),
                new("Acceleration", false),
                new("Stamina", false)
            };
            CentralMidfielder_attack.AddDuty(RoleDuty.Attack, CentralMidfielder_attack_attack);

            // Last of three CentralMidfielder objects: Defend, Support, Attack.
            AddOrUpdateRole(CentralMidfielder_attack);

            // ---

            var DeepLyingPlaymaker_support = new RoleAndDutiesAttributes(PositionRole.DeepLyingPlaymaker);
            // The same seven true names as the DeepLyingPlaymaker Defend list near the top. On the
            // false side, OffTheBall takes the place of Tackling.
            var DeepLyingPlaymakerSupport = new List<DutyAttribute>
            {
                new("FirstTouch", true),
                new("Passing", true),
                new("Technique", true),
                new("Composure", true),
                new("Decisions", true),
                new("Teamwork", true),
                new("Vision", true),

                new("Anticipation", false),
                new("OffTheBall", false),
                new("Positioning", false),
                new("Balance", false)
            };
            DeepLyingPlaymaker_support.AddDuty(RoleDuty.Support, DeepLyingPlaymakerSupport);

            // The second DeepLyingPlaymaker hand-over, well after the first one, with Support.
            AddOrUpdateRole(DeepLyingPlaymaker_support);

            // ---

            var DefensiveMidfielder = new RoleAndDutiesAttributes(PositionRole.DefensiveMidfielder);
            // Five true and eight false, thirteen entries.
            var DefensiveMidfielderDefender = new List<DutyAttribute>
            {
                new("Tackling", true),
                new("Anticipation", true),
                new("Concentration", true),
                new("Positioning", true),
                new("Teamwork", true),

                new("Marking", false),
                new("Passing", false),
                new("Aggression", false),
                new("Composure", false),
                new("Decisions", false),
                new("Workrate", false),
                new("Stamina", false),
                new("Strength", false)
            };
            DefensiveMidfielder.AddDuty(RoleDuty.Defend, DefensiveMidfielderDefender);

            AddOrUpdateRole(DefensiveMidfielder);

            // ---

            var DefensiveMidfielder_support = new RoleAndDutiesAttributes(PositionRole.DefensiveMidfielder);
            // Identical to the Defend list except for FirstTouch, added here as false, giving five
            // true and nine false.
            var DefensiveMidfielderSupport = new List<DutyAttribute>
            {
                new("Tackling", true),
                new("Anticipation", true),
                new("Concentration", true),
                new("Positioning", true),
                new("Teamwork", true),

                new("FirstTouch", false),
                new("Marking", false),
                new("Passing", false),
                new("Aggression", false),
                new("Composure", false),
                new("Decisions", false),
                new("Workrate", false),
                new("Stamina", false),
                new("Strength", false)
            };
            DefensiveMidfielder_support.AddDuty(RoleDuty.Support, DefensiveMidfielderSupport);

            AddOrUpdateRole(DefensiveMidfielder_support);

            // ---

            var DefensiveWinger = new RoleAndDutiesAttributes(PositionRole.DefensiveWinger);
            // Seven true and nine false, sixteen entries.
            var DefensiveWinger_defend = new List<DutyAttribute>
            {
                new("Technique", true),
                new("Anticipation", true),
                new("OffTheBall", true),
                new("Positioning", true),
                new("Teamwork", true),
                new("Workrate", true),
                new("Stamina", true),

                new("Crossing", false),
                new("Dribbling", false),
                new("FirstTouch", false),
                new("Marking", false),
                new("Tackling", false),
                new("Aggression", false),
                new("Concentration", false),
                new("Decisions", false),
                new("Acceleration", false)
            };
            DefensiveWinger.AddDuty(RoleDuty.Defend, DefensiveWinger_defend);

            AddOrUpdateRole(DefensiveWinger);

            // ---

            var DefensiveWinger_supportPos = new RoleAndDutiesAttributes(PositionRole.DefensiveWinger);
            // Six true and twelve false. Against Defend, Crossing rises to true, Anticipation and
            // Positioning fall to false, and Passing and Composure are added as false. The
            // variable ends in defend, but AddDuty files it under Support.
            var DefensiveWinger_supportPos_defend = new List<DutyAttribute>
            {
                new("Crossing", true),
                new("Technique", true),
                new("OffTheBall", true),
                new("Teamwork", true),
                new("Workrate", true),
                new("Stamina", true),

                new("Dribbling", false),
                new("FirstTouch", false),
                new("Marking", false),
                new("Passing", false),
                new("Tackling", false),
                new("Aggression", false),
                new("Anticipation", false),
                new("Composure", false),
                new("Concentration", false),
                new("Decisions", false),
                new("Positioning", false),
                new("Acceleration", false)
            };
            DefensiveWinger_supportPos.AddDuty(RoleDuty.Support, DefensiveWinger_supportPos_defend);

            AddOrUpdateRole(DefensiveWinger_supportPos);

            // ---

            var Enganche = new RoleAndDutiesAttributes(PositionRole.Enganche);
            // Six true and six false, twelve entries. Enganche gets only Support.
            var EngancheSupport = new List<DutyAttribute>
            {
                new("FirstTouch", true),
                new("Passing", true),
                new("Technique", true),
                new("Composure", true),
                new("Decisions", true),
                new("Vision", true),

                new("Dribbling", false),
                new("Anticipation", false),
                new("Flair", false),
                new("OffTheBall", false),
                new("Teamwork", false),
                new("Agility", false)
            };
            Enganche.AddDuty(RoleDuty.Support, EngancheSupport);

            AddOrUpdateRole(Enganche);

            // ---

            var HalfBack = new RoleAndDutiesAttributes(PositionRole.HalfBack);
            // Eight true and eight false, sixteen entries. HalfBack gets only Defend.
            var HalfBackDefend = new List<DutyAttribute>
            {
                new("Marking", true),
                new("Tackling", true),
                new("Anticipation", true),
                new("Composure", true),
                new("Concentration", true),
                new("Decisions", true),
                new("Positioning", true),
                new("Teamwork", true),

                new("FirstTouch", false),
                new("Passing", false),
                new("Aggression", false),
                new("Bravery", false),
                new("Workrate", false),
                new("Jumping", false),
                new("Stamina", false),
                new("Strength", false)
            };
            HalfBack.AddDuty(RoleDuty.Defend, HalfBackDefend);

            AddOrUpdateRole(HalfBack);

            // ---

            var InsideForward = new RoleAndDutiesAttributes(PositionRole.InsideForward);
            // Eight true and seven false, fifteen entries.
            var InsideForwardSupport = new List<DutyAttribute>
            {
                new("Dribbling", true),
                new("FirstTouch", true),
                new("Passing", true),
                new("Technique", true),
                new("OffTheBall", true),
                new("Acceleration", true),
                new("Agility", true),
                new("Balance", true),

                new("Finishing", false),
                new("LongShots", false),
                new("Anticipation", false),
                new("Composure", false),
                new("Flair", false),
                new("Vision", false),
                new("Pace", false)
            };
            InsideForward.AddDuty(RoleDuty.Support, InsideForwardSupport);

            AddOrUpdateRole(InsideForward);

            // ---

            var InsideForward_attack = new RoleAndDutiesAttributes(PositionRole.InsideForward);
            // Eight true and six false. Against Support, Finishing moves to true, Passing moves to
            // false, and Vision is dropped.
            var InsideForwardAttack = new List<DutyAttribute>
            {
                new("Dribbling", true),
                new("Finishing", true),
                new("FirstTouch", true),
                new("Technique", true),
                new("OffTheBall", true),
                new("Acceleration", true),
                new("Agility", true),
                new("Balance", true),

                new("LongShots", false),
                new("Passing", false),
                new("Anticipation", false),
                new("Composure", false),
                new("Flair", false),
                new("Pace", false)
            };
            InsideForward_attack.AddDuty(RoleDuty.Attack, InsideForwardAttack);

            AddOrUpdateRole(InsideForward_attack);

            // ---

            var invertedWinger = new RoleAndDutiesAttributes(PositionRole.InvertedWinger);
            // Five true and ten false, fifteen entries.
            var invertedWingerSupport = new List<DutyAttribute>
            {
                new("Dribbling", true),
                new("Passing", true),
                new("Technique", true),
                new("OffTheBall", true),
                new("Acceleration", true),

                new("Crossing", false),
                new("FirstTouch", false),
                new("LongShots", false),
                new("Composure", false),
                new("Decisions", false),
                new("Vision", false),
                new("Workrate", false),
                new("Agility", false),
                new("Pace", false),
                new("Stamina", false)
            };
            invertedWinger.AddDuty(RoleDuty.Support, invertedWingerSupport);

            AddOrUpdateRole(invertedWinger);

            // ---

            var invertedWinger_attack = new RoleAndDutiesAttributes(PositionRole.InvertedWinger);
            // Four true and eight false, twelve entries. The true set is the Support true set
            // without Acceleration.
            var invertedWingerAttack = new List<DutyAttribute>
            {
                new("Dribbling", true),
                new("Passing", true),
                new("Technique", true),
                new("OffTheBall", true),

                new("Crossing", false),
                new("FirstTouch", false),
                new("LongShots", false),
                new("Anticipation", false),
                new("Composure", false),
                new("Decisions", false),
                new("Flair", false),
                new("Vision", false)
            };
            invertedWinger_attack.AddDuty(RoleDuty.Attack, invertedWingerAttack);

            AddOrUpdateRole(invertedWinger_attack);

            // ---

            var Mezzala = new RoleAndDutiesAttributes(PositionRole.Mezzala);
            // Five true and seven false, twelve entries.
            var MezzalaSupport = new List<DutyAttribute>
            {
                new("Passing", true),
                new("Technique", true),
                new("Decisions", true),
                new("OffTheBall", true),
                new("Workrate", true),

                new("Dribbling", false),
                new("FirstTouch", false),
                new("LongShots", false),
                new("Tackling", false),
                new("Anticipation", false),
                new("Composure", false),
                new("Vision", false)
            };
            Mezzala.AddDuty(RoleDuty.Support, MezzalaSupport);

            AddOrUpdateRole(Mezzala);

            // ---

            var Mezzala_attack = new RoleAndDutiesAttributes(PositionRole.Mezzala);
            // Eight true and eight false, sixteen entries.
            var MezzalaAttack = new List<DutyAttribute>
            {
                new("Dribbling", true),
                new("Passing", true),
                new("Technique", true),
                new("Decisions", true),
                new("OffTheBall", true),
                new("Vision", true),
                new("Workrate", true),
                new("Acceleration", true),

                new("Finishing", false),
                new("FirstTouch", false),
                new("LongShots", false),
                new("Anticipation", false),
                new("Composure", false),
                new("Flair", false),
                new("Balance", false),
                new("Stamina", false)
            };
            Mezzala_attack.AddDuty(RoleDuty.Attack, MezzalaAttack);

            AddOrUpdateRole(Mezzala_attack);

            // ---

            var Raumdeuter = new RoleAndDutiesAttributes(PositionRole.Raumdeuter);
            // Seven true and five false, twelve entries. Raumdeuter gets only Attack.
            var RaumdeuterAttack = new List<DutyAttribute>
            {
                new("Finishing", true),
                new("Anticipation", true),
                new("Composure", true),
                new("Concentration", true),
                new("Decisions", true),
                new("OffTheBall", true),
                new("Balance", true),

                new("FirstTouch", false),
                new("Technique", false),
                new("Workrate", false),
                new("Acceleration", false),
                new("Stamina", false)
            };
            Raumdeuter.AddDuty(RoleDuty.Attack, RaumdeuterAttack);

            AddOrUpdateRole(Raumdeuter);

            // ---

            var Regista = new RoleAndDutiesAttributes(PositionRole.Regista);
            // Nine true and four false, thirteen entries. Regista gets only Support.
            var RegistaSupport = new List<DutyAttribute>
            {
                new("FirstTouch", true),
                new("Passing", true),
                new("Technique", true),
                new("Composure", true),
                new("Decisions", true),
                new("Flair", true),
                new("OffTheBall", true),
                new("Teamwork", true),
                new("Vision", true),

                new("Dribbling", false),
                new("LongShots", false),
                new("Anticipation", false),
                new("Balance", false)
            };
            Regista.AddDuty(RoleDuty.Support, RegistaSupport);

            AddOrUpdateRole(Regista);

            // ---

            var RoamingPlaymaker = new RoleAndDutiesAttributes(PositionRole.RoamingPlaymaker);
            // Twelve true and seven false, nineteen entries. RoamingPlaymaker gets only Support.
            var RoamingPlaymakerSupport = new List<DutyAttribute>
            {
                new("FirstTouch", true),
                new("Passing", true),
                new("Technique", true),
                new("Anticipation", true),
                new("Composure", true),
                new("Decisions", true),
                new("OffTheBall", true),
                new("Teamwork", true),
                new("Vision", true),
                new("Workrate", true),
                new("Acceleration", true),
                new("Stamina", true),

                new("Dribbling", false),
                new("LongShots", false),
                new("Concentration", false),
                new("Positioning", false),
                new("Agility", false),
                new("Balance", false),
                new("Pace", false)
            };
            RoamingPlaymaker.AddDuty(RoleDuty.Support, RoamingPlaymakerSupport);

            AddOrUpdateRole(RoamingPlaymaker);

            // ---

            var SegundoVolante = new RoleAndDutiesAttributes(PositionRole.SegundoVolante);
            // Eight true and ten false, eighteen entries.
            var SegundoVolanteSupport = new List<DutyAttribute>
            {
                new("Marking", true),
                new("Passing", true),
                new("Tackling", true),
                new("OffTheBall", true),
                new("Positioning", true),
                new("Workrate", true),
                new("Pace", true),
                new("Stamina", true),

                new("Finishing", false),
                new("FirstTouch", false),
                new("LongShots", false),
                new("Anticipation", false),
                new("Composure", false),
                new("Concentration", false),
                new("Decisions", false),
                new("Acceleration", false),
                new("Balance", false),
                new("Strength", false)
            };
            SegundoVolante.AddDuty(RoleDuty.Support, SegundoVolanteSupport);

            AddOrUpdateRole(SegundoVolante);

            // ---

            var SegundoVolante_attack = new RoleAndDutiesAttributes(PositionRole.SegundoVolante);
            // Ten true and eight false. Against Support, Finishing, LongShots and Anticipation
            // rise to true and Marking falls to false. The other fourteen names are unchanged.
            var SegundoVolanteAttack = new List<DutyAttribute>
            {
                new("Finishing", true),
                new("LongShots", true),
                new("Passing", true),
                new("Tackling", true),
                new("Anticipation", true),
                new("OffTheBall", true),
                new("Positioning", true),
                new("Workrate", true),
                new("Pace", true),
                new("Stamina", true),

                new("FirstTouch", false),
                new("Marking", false),
                new("Composure", false),
                new("Concentration", false),
                new("Decisions", false),
                new("Acceleration", false),
                new("Balance", false),
                new("Strength", false)
            };
            SegundoVolante_attack.AddDuty(RoleDuty.Attack, SegundoVolanteAttack);

            AddOrUpdateRole(SegundoVolante_attack);

            // ---

            var ShadowStriker = new RoleAndDutiesAttributes(PositionRole.ShadowStriker);
            // Seven true and nine false, sixteen entries. ShadowStriker gets only Attack.
            var ShadowStrikerAttack = new List<DutyAttribute>
            {
                new("Dribbling", true),
                new("Finishing", true),
                new("FirstTouch", true),
                new("Anticipation", true),
                new("Composure", true),
                new("OffTheBall", true),
                new("Acceleration", true),

                new("Passing", false),
                new("Technique", false),
                new("Concentration", false),
                new("Decisions", false),
                new("Workrate", false),
                new("Agility", false),
                new("Balance", false),
                new("Pace", false),
                new("Stamina", false)
            };
            ShadowStriker.AddDuty(RoleDuty.Attack, ShadowStrikerAttack);

            AddOrUpdateRole(ShadowStriker);

            // ---

            var WideMidfielder = new RoleAndDutiesAttributes(PositionRole.WideMidfielder);
            // Seven true and seven false, fourteen entries, filed under Defend.
            var WideMidfielderDefender = new List<DutyAttribute>
            {
                new("Passing", true),
                new("Tackling", true),
                new("Concentration", true),
                new("Decisions", true),
                new("Positioning", true),
                new("Teamwork", true),
                new("Workrate", true),

                new("Crossing", false),
                new("FirstTouch", false),
                new("Marking", false),
                new("Technique", false),
                new("Anticipation", false),
                new("Composure", false),
                new("Stamina", false)
            };
            WideMidfielder.AddDuty(RoleDuty.Defend, WideMidfielderDefender);

            AddOrUpdateRole(WideMidfielder);

            // ---

            var WideMidfielder_support = new RoleAndDutiesAttributes(PositionRole.WideMidfielder);
            // Six true and nine false, fifteen entries.
            var WideMidfielderSupport = new List<DutyAttribute>
            {
                new("Passing", true),
                new("Tackling", true),
                new("Decisions", true),
                new("Teamwork", true),
                new("Workrate", true),
                new("Stamina", true),

                new("Crossing", false),
                new("FirstTouch", false),
                new("Technique", false),
                new("Anticipation", false),
                new("Composure", false),
                new("Concentration", false),
                new("OffTheBall", false),
                new("Positioning", false),
                new("Vision", false)
            };
            WideMidfielder_support.AddDuty(RoleDuty.Support, WideMidfielderSupport);

            AddOrUpdateRole(WideMidfielder_support);

            // ---

            var WideMidfielder_attack = new RoleAndDutiesAttributes(PositionRole.WideMidfielder);
            // Seven true and six false, thirteen entries.
            var WideMidfielderAttack = new List<DutyAttribute>
            {
                new("Crossing", true),
                new("FirstTouch", true),
                new("Passing", true),
                new("Decisions", true),
                new("Teamwork", true),
                new("Workrate", true),
                new("Stamina", true),

                new("Tackling", false),
                new("Technique", false),
                new("Anticipation", false),
                new("Composure", false),
                new("OffTheBall", false),
                new("Vision", false)
            };
            WideMidfielder_attack.AddDuty(RoleDuty.Attack, WideMidfielderAttack);

            // Last of three WideMidfielder objects: Defend, Support, Attack.
            AddOrUpdateRole(WideMidfielder_attack);

            // ---

            var WidePlaymaker = new RoleAndDutiesAttributes(PositionRole.WidePlaymaker);
            // Seven true and three false, ten entries.
            var WidePlaymakerSupport = new List<DutyAttribute>
            {
                new("FirstTouch", true),
                new("Passing", true),
                new("Technique", true),
                new("Composure", true),
                new("Decisions", true),
                new("Teamwork", true),
                new("Vision", true),

                new("Dribbling", false),
                new("OffTheBall", false),
                new("Agility", false)
            };
            WidePlaymaker.AddDuty(RoleDuty.Support, WidePlaymakerSupport);

            AddOrUpdateRole(WidePlaymaker);

            // ---

            var WidePlaymaker_attack = new RoleAndDutiesAttributes(PositionRole.WidePlaymaker);
            // Nine true and four false. Against Support, Dribbling and OffTheBall rise to true,
            // and Anticipation, Flair and Acceleration are added as false.
            var WidePlaymaker_Attack = new List<DutyAttribute>
            {
                new("Dribbling", true),
                new("FirstTouch", true),
                new("Passing", true),
                new("Technique", true),
                new("Composure", true),
                new("Decisions", true),
                new("OffTheBall", true),
                new("Teamwork", true),
                new("Vision", true),

                new("Anticipation", false),
                new("Flair", false),
                new("Acceleration", false),
                new("Agility", false)
            };
            WidePlaymaker_attack.AddDuty(RoleDuty.Attack, WidePlaymaker_Attack);

            AddOrUpdateRole(WidePlaymaker_attack);

            // ---

            var wideTargetForward = new RoleAndDutiesAttributes(PositionRole.WideTargetForward);
            // Five true and seven false, twelve entries.
            var wideTargetForwardSupport = new List<DutyAttribute>
            {
                new("Heading", true),
                new("Bravery", true),
                new("Teamwork", true),
                new("Jumping", true),
                new("Strength", true),

                new("Crossing", false),
                new("FirstTouch", false),
                new("Anticipation", false),
                new("OffTheBall", false),
                new("Workrate", false),
                new("Balance", false),
                new("Stamina", false)
            };
            wideTargetForward.AddDuty(RoleDuty.Support, wideTargetForwardSupport);

            AddOrUpdateRole(wideTargetForward);

            // ---

            var wideTargetForward_attack = new RoleAndDutiesAttributes(PositionRole.WideTargetForward);
            // Five true and eight false. Against Support, Teamwork and OffTheBall trade flags, and
            // Finishing is added as false.
            var wideTargetForwardAttack = new List<DutyAttribute>
            {
                new("Heading", true),
                new("Bravery", true),
                new("OffTheBall", true),
                new("Jumping", true),
                new("Strength", true),

                new("Crossing", false),
                new("Finishing", false),
                new("FirstTouch", false),
                new("Anticipation", false),
                new("Teamwork", false),
                new("Workrate", false),
                new("Balance", false),
                new("Stamina", false)
            };
            wideTargetForward_attack.AddDuty(RoleDuty.Attack, wideTargetForwardAttack);

            AddOrUpdateRole(wideTargetForward_attack);

            // ---

            var winger = new RoleAndDutiesAttributes(PositionRole.Winger);
            // Six true and five false, eleven entries.
            var wingerSupport = new List<DutyAttribute>
            {
                new("Crossing", true),
                new("Dribbling", true),
                new("Technique", true),
                new("OffTheBall", true),
                new("Acceleration", true),
                new("Pace", true),

                new("FirstTouch", false),
                new("Passing", false),
                new("Workrate", false),
                new("Agility", false),
                new("Stamina", false)
            };
            winger.AddDuty(RoleDuty.Support, wingerSupport);

            AddOrUpdateRole(winger);

            // ---

            var winger_attack = new RoleAndDutiesAttributes(PositionRole.Winger);
            // Four true and four false. At eight entries this is the shortest list in the method.
            var wingerAttack = new List<DutyAttribute>
            {
                new("Crossing", true),
                new("Dribbling", true),
                new("Technique", true),
                new("OffTheBall", true),

                new("FirstTouch", false),
                new("Passing", false),
                new("Anticipation", false),
                new("Flair", false)
            };
            winger_attack.AddDuty(RoleDuty.Attack, wingerAttack);

            AddOrUpdateRole(winger_attack);

            // ---

            var advancedForward = new RoleAndDutiesAttributes(PositionRole.AdvancedForward);
            // Seven true and four false, eleven entries. AdvancedForward gets only Attack.
            var advancedForwardAttack = new List<DutyAttribute>
            {
                new("Dribbling", true),
                new("Finishing", true),
                new("FirstTouch", true),
                new("Technique", true),
                new("Composure", true),
                new("OffTheBall", true),
                new("Acceleration", true),

                new("Passing", false),
                new("Anticipation", false),
                new("Decisions", false),
                new("Workrate", false)
            };
            advancedForward.AddDuty(RoleDuty.Attack, advancedForwardAttack);

            AddOrUpdateRole(advancedForward);

            // ---

            var completeForward = new RoleAndDutiesAttributes(PositionRole.CompleteForward);
            // Twelve true and three false, fifteen entries.
            var completeForwardSupport = new List<DutyAttribute>
            {
                new("Dribbling", true),
                new("FirstTouch", true),
                new("Heading", true),
                new("LongShots", true),
                new("Passing", true),
                new("Technique", true),
                new("Anticipation", true),
                new("Composure", true),
                new("Decisions", true),
                new("OffTheBall", true),
                new("Vision", true),
                new("Acceleration", true),

                new("Finishing", false),
                new("Teamwork", false),
                new("Workrate", false)
            };
            completeForward.AddDuty(RoleDuty.Support, completeForwardSupport);

            AddOrUpdateRole(completeForward);

            // ---

            var completeForward_attack = new RoleAndDutiesAttributes(PositionRole.CompleteForward);
            // Eleven true and ten false, twenty-one entries.
            var completeForwardAttack = new List<DutyAttribute>
            {
                new("Dribbling", true),
                new("Finishing", true),
                new("FirstTouch", true),
                new("Heading", true),
                new("Technique", true),
                new("Anticipation", true),
                new("Composure", true),
                new("OffTheBall", true),
                new("Acceleration", true),
                new("Agility", true),
                new("Strength", true),

                new("LongShots", false),
                new("Passing", false),
                new("Decisions", false),
                new("Teamwork", false),
                new("Vision", false),
                new("Workrate", false),
                new("Balance", false),
                new("Jumping", false),
                new("Pace", false),
                new("Stamina", false)
            };
            completeForward_attack.AddDuty(RoleDuty.Attack, completeForwardAttack);

            AddOrUpdateRole(completeForward_attack);

            // ---

            var deepLyingForward = new RoleAndDutiesAttributes(PositionRole.DeepLyingForward);
            // Seven true and six false, thirteen entries.
            var deepLyingForwardSupport = new List<DutyAttribute>
            {
                new("FirstTouch", true),
                new("Passing", true),
                new("Technique", true),
                new("Composure", true),
                new("Decisions", true),
                new("OffTheBall", true),
                new("Teamwork", true),

                new("Finishing", false),
                new("Anticipation", false),
                new("Flair", false),
                new("Vision", false),
                new("Balance", false),
                new("Strength", false)
            };
            deepLyingForward.AddDuty(RoleDuty.Support, deepLyingForwardSupport);

            AddOrUpdateRole(deepLyingForward);

            // ---

            var deepLyingForward_attack = new RoleAndDutiesAttributes(PositionRole.DeepLyingForward);
            // The Support list plus Dribbling as a false entry. The seven true names are the same.
            var deepLyingForwardAttack = new List<DutyAttribute>
            {
                new("FirstTouch", true),
                new("Passing", true),
                new("Technique", true),
                new("Composure", true),
                new("Decisions", true),
                new("OffTheBall", true),
                new("Teamwork", true),

                new("Dribbling", false),
                new("Finishing", false),
                new("Anticipation", false),
                new("Flair", false),
                new("Vision", false),
                new("Balance", false),
                new("Strength", false)
            };
            deepLyingForward_attack.AddDuty(RoleDuty.Attack, deepLyingForwardAttack);

            AddOrUpdateRole(deepLyingForward_attack);

            // ---

            var FalseNine = new RoleAndDutiesAttributes(PositionRole.FalseNine);
            // Ten true and five false, fifteen entries. FalseNine gets only Support.
            var FalseNineSupport = new List<DutyAttribute>
            {
                new("Dribbling", true),
                new("FirstTouch", true),
                new("Passing", true),
                new("Technique", true),
                new("Composure", true),
                new("Decisions", true),
                new("OffTheBall", true),
                new("Vision", true),
                new("Acceleration", true),
                new("Agility", true),

                new("Finishing", false),
                new("Anticipation", false),
                new("Flair", false),
                new("Teamwork", false),
                new("Balance", false)
            };
            FalseNine.AddDuty(RoleDuty.Support, FalseNineSupport);

            AddOrUpdateRole(FalseNine);

            // ---

            var poacher = new RoleAndDutiesAttributes(PositionRole.Poacher);
            // Four true and five false, nine entries. Poacher gets only Attack.
            var poacherAttack = new List<DutyAttribute>
            {
                new("Finishing", true),
                new("Anticipation", true),
                new("Composure", true),
                new("OffTheBall", true),

                new("FirstTouch", false),
                new("Heading", false),
                new("Technique", false),
                new("Decisions", false),
                new("Acceleration", false)
            };
            poacher.AddDuty(RoleDuty.Attack, poacherAttack);

            AddOrUpdateRole(poacher);

            // ---

            var PressingForward = new RoleAndDutiesAttributes(PositionRole.PressingForward);
            // Seven true and three false, ten entries.
            var PressingForward_defend = new List<DutyAttribute>
            {
                new("Aggression", true),
                new("Anticipation", true),
                new("Bravery", true),
                new("Decisions", true),
                new("Teamwork", true),
                new("Workrate", true),
                new("Acceleration", true),

                new("FirstTouch", false),
                new("Composure", false),
                new("Concentration", false)
            };
            PressingForward.AddDuty(RoleDuty.Defend, PressingForward_defend);

            AddOrUpdateRole(PressingForward);

            // ---

            var PressingForward_support = new RoleAndDutiesAttributes(PositionRole.PressingForward);
            // Nine true and eight false. Against Defend, Pace and Stamina are added as true, and
            // Passing, OffTheBall, Agility, Balance and Strength are added as false.
            var PressingForward_support_support = new List<DutyAttribute>
            {
                new("Aggression", true),
                new("Anticipation", true),
                new("Bravery", true),
                new("Decisions", true),
                new("Teamwork", true),
                new("Workrate", true),
                new("Acceleration", true),
                new("Pace", true),
                new("Stamina", true),

                new("FirstTouch", false),
                new("Passing", false),
                new("Composure", false),
                new("Concentration", false),
                new("OffTheBall", false),
                new("Agility", false),
                new("Balance", false),
                new("Strength", false)
            };
            PressingForward_support.AddDuty(RoleDuty.Support, PressingForward_support_support);

            AddOrUpdateRole(PressingForward_support);

            // ---

            var PressingForward_attack = new RoleAndDutiesAttributes(PositionRole.PressingForward);
            // Nine true and eight false. Against Support, Decisions and OffTheBall trade flags,
            // and Finishing takes the place of Passing among the false entries.
            var PressingForward_attack_attack = new List<DutyAttribute>
            {
                new("Aggression", true),
                new("Anticipation", true),
                new("Bravery", true),
                new("OffTheBall", true),
                new("Teamwork", true),
                new("Workrate", true),
                new("Acceleration", true),
                new("Pace", true),
                new("Stamina", true),

                new("Finishing", false),
                new("FirstTouch", false),
                new("Composure", false),
                new("Concentration", false),
                new("Decisions", false),
                new("Agility", false),
                new("Balance", false),
                new("Strength", false)
            };
            PressingForward_attack.AddDuty(RoleDuty.Attack, PressingForward_attack_attack);

            // Last of three PressingForward objects: Defend, Support, Attack.
            AddOrUpdateRole(PressingForward_attack);

            // ---

            var targetForward = new RoleAndDutiesAttributes(PositionRole.TargetForward);
            // Six true and seven false, thirteen entries.
            var targetForwardSupport = new List<DutyAttribute>
            {
                new("Heading", true),
                new("Bravery", true),
                new("Teamwork", true),
                new("Balance", true),
                new("Jumping", true),
                new("Strength", true),

                new("Finishing", false),
                new("FirstTouch", false),
                new("Aggression", false),
                new("Anticipation", false),
                new("Composure", false),
                new("Decisions", false),
                new("OffTheBall", false)
            };
            targetForward.AddDuty(RoleDuty.Support, targetForwardSupport);

            AddOrUpdateRole(targetForward);

            // ---

            var targetForward_attack = new RoleAndDutiesAttributes(PositionRole.TargetForward);
            // Five true and five false. Against Support, Finishing, Composure and OffTheBall rise
            // to true, Teamwork falls to false, and Balance, Jumping and Strength are dropped.
            var targetForwardAttack = new List<DutyAttribute>
            {
                new("Finishing", true),
                new("Heading", true),
                new("Bravery", true),
                new("Composure", true),
                new("OffTheBall", true),

                new("FirstTouch", false),
                new("Aggression", false),
                new("Anticipation", false),
                new("Decisions", false),
                new("Teamwork", false)
            };
            targetForward_attack.AddDuty(RoleDuty.Attack, targetForwardAttack);

            AddOrUpdateRole(targetForward_attack);

            // ---

            var trequartista = new RoleAndDutiesAttributes(PositionRole.Trequartista);
            // Ten true and two false, twelve entries. No other list has fewer false entries.
            var trequartistaAttack = new List<DutyAttribute>
            {
                new("Dribbling", true),
                new("FirstTouch", true),
                new("Passing", true),
                new("Technique", true),
                new("Composure", true),
                new("Decisions", true),
                new("Flair", true),
                new("OffTheBall", true),
                new("Vision", true),
                new("Acceleration", true),

                new("Finishing", false),
                new("Anticipation", false)
            };
            trequartista.AddDuty(RoleDuty.Attack, trequartistaAttack);

            AddOrUpdateRole(trequartista);

            // ---

            var unset = new RoleAndDutiesAttributes(PositionRole.Unset);
            // Nineteen entries, six true and thirteen false. This is the only list without a blank
            // line between the flag groups, and Technique, the last entry, is true even though
            // false entries come before it. Anything reading these lists has to go by each entry's
            // flag, not its place.
            var unsetDefend = new List<DutyAttribute>
            {
                new("Heading", true),
                new("Marking", true),
                new("Tackling", true),
                new("Positioning", true),
                new("Strength", true),
                new("Agility", false),
                new("Jumping", false),
                new("Pace", false),
                new("Aggression", false),
                new("Anticipation", false),
                new("Bravery", false),
                new("Composure", false),
                new("Concentration", false),
                new("Decisions", false),
                new("Workrate", false),
                new("FirstTouch", false),
                new("Dribbling", false),
                new("Passing", false),
                new("Technique", true)
            };
            // Unset, like the other roles, gets its list through AddDuty before it is handed over.
            unset.AddDuty(RoleDuty.Defend, unsetDefend);

            // The final call of the method. Unset is handed over once, with Defend.
            AddOrUpdateRole(unset);

            // ---

            #endregion
        }
    }
}
