/*
 * Holds one SetValue for each of fifteen player attributes, five hidden and ten physical, and
 * applies them to a sequence of players. Apply passes the items through fifteen ChangeValue calls.
 * Each call is given one SetValue together with a getter and a setter that reach into either
 * HiddenAttributes or PhysicalAttributes of a Player, and each takes the previous call's result as
 * its input. ResetFilters replaces every SetValue through its property, and the constructor runs
 * it first, so no field is still null when Apply reads them. As an IItemFilterChain<Player>, the
 * class is chained with the other tabs by the players mass edit view model.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;

namespace Norvatec.Mvvm.ViewModels.MassEdit.Players
{
    /// <summary>
    /// The class keeps no player data of its own. Its only state is the fifteen SetValue fields
    /// below, which Apply reads through the public properties rather than the fields.
    /// </summary>
    internal class PhysicalAndHiddenViewModel : ViewModel, IItemFilterChain<Player>
    {
        /// <summary>
        /// Hidden attributes: each of these five is paired in Apply with the member of the same
        /// name on Player.HiddenAttributes.
        /// </summary>
        private SetValue consistency;
        private SetValue dirtiness;
        private SetValue importantMatches;
        private SetValue injuryProness;
        private SetValue versatility;
        
        /// <summary>
        /// Physical attributes: each of these ten is paired in Apply with the member of the same
        /// name on Player.PhysicalAttributes, including the separate left and right foot values.
        /// </summary>
        private SetValue acceleration;
        private SetValue agility;
        private SetValue balance;
        private SetValue jumping;
        private SetValue leftFoot;
        private SetValue naturalFitness;
        private SetValue pace;
        private SetValue rightFoot;
        private SetValue stamina;
        private SetValue strength;
        
        public PhysicalAndHiddenViewModel()
        {
            // The fields start out null, and Apply hands each one straight to ChangeValue, so
            // ResetFilters must have filled them all before the first Apply.
            ResetFilters();
        }

        public SetValue Consistency
        {
            get => consistency;
            // Every setter goes through RaiseAndSetIfChanged rather than assigning the field.
            // ResetFilters also assigns through these setters, so a reset passes through the same
            // call as a change made from outside.
            set => this.RaiseAndSetIfChanged(ref consistency, value);
        }

        public SetValue Dirtiness
        {
            get => dirtiness;
            set => this.RaiseAndSetIfChanged(ref dirtiness, value);
        }

        public SetValue ImportantMatches
        {
            get => importantMatches;
            set => this.RaiseAndSetIfChanged(ref importantMatches, value);
        }

        public SetValue InjuryProness
        {
            get => injuryProness;
            set => this.RaiseAndSetIfChanged(ref injuryProness, value);
        }

        public SetValue Versatility
        {
            get => versatility;
            set => this.RaiseAndSetIfChanged(ref versatility, value);
        }

        public SetValue Acceleration
        {
            get => acceleration;
            set => this.RaiseAndSetIfChanged(ref acceleration, value);
        }

        public SetValue Agility
        {
            get => agility;
            set => this.RaiseAndSetIfChanged(ref agility, value);
        }

        public SetValue Balance
        {
            get => balance;
            set => this.RaiseAndSetIfChanged(ref balance, value);
        }

        public SetValue Jumping
        {
            get => jumping;
            set => this.RaiseAndSetIfChanged(ref jumping, value);
        }

        public SetValue LeftFoot
        {
            get => leftFoot;
            set => this.RaiseAndSetIfChanged(ref leftFoot, value);
        }

        public SetValue NaturalFitness
        {
            get => naturalFitness;
            set => this.RaiseAndSetIfChanged(ref naturalFitness, value);
        }

        public SetValue Pace
        {
            get => pace;
            set => this.RaiseAndSetIfChanged(ref pace, value);
        }

        public SetValue RightFoot
        {
            get => rightFoot;
            set => this.RaiseAndSetIfChanged(ref rightFoot, value);
        }

        public SetValue Stamina
        {
            get => stamina;
            set => this.RaiseAndSetIfChanged(ref stamina, value);
        }

        public SetValue Strength
        {
            get => strength;
            set => this.RaiseAndSetIfChanged(ref strength, value);
        }

        /// <summary>
        /// Each ChangeValue receives the sequence produced by the one before it, so the attributes
        /// are handled in the order written: the five hidden ones first, then the ten physical
        /// ones. A getter and setter pair is passed instead of a property name. Adding an attribute
        /// therefore takes a field, a property, a line in ResetFilters and one more ChangeValue
        /// here, with both lambdas aimed at the right sub-object.
        /// </summary>
        public IEnumerable<Player> Apply(IEnumerable<Player> items)
        {
            return items.ChangeValue(
                    Consistency,
                    p => p.HiddenAttributes.Consistency,
                    (p, value) => p.HiddenAttributes.Consistency = value)
                .ChangeValue(
                    Dirtiness,
                    p => p.HiddenAttributes.Dirtiness,
                    (p, value) => p.HiddenAttributes.Dirtiness = value)
                .ChangeValue(
                    ImportantMatches,
                    p => p.HiddenAttributes.ImportantMatches,
                    (p, value) => p.HiddenAttributes.ImportantMatches = value)
                .ChangeValue(
                    InjuryProness,
                    p => p.HiddenAttributes.InjuryProness,
                    (p, value) => p.HiddenAttributes.InjuryProness = value)
                .ChangeValue(
                    Versatility,
                    p => p.HiddenAttributes.Versatility,
                    (p, value) => p.HiddenAttributes.Versatility = value)
                .ChangeValue(
                    Acceleration,
                    p => p.PhysicalAttributes.Acceleration,
                    (p, value) => p.PhysicalAttributes.Acceleration = value)
                .ChangeValue(
                    Agility,
                    p => p.PhysicalAttributes.Agility,
                    (p, value) => p.PhysicalAttributes.Agility = value)
                .ChangeValue(
                    Balance,
                    p => p.PhysicalAttributes.Balance,
                    (p, value) => p.PhysicalAttributes.Balance = value)
                .ChangeValue(
                    Jumping,
                    p => p.PhysicalAttributes.Jumping,
                    (p, value) => p.PhysicalAttributes.Jumping = value)
                .ChangeValue(
                    LeftFoot,
                    p => p.PhysicalAttributes.LeftFoot,
                    (p, value) => p.PhysicalAttributes.LeftFoot = value)
                .ChangeValue(
                    NaturalFitness,
                    p => p.PhysicalAttributes.NaturalFitness,
                    (p, value) => p.PhysicalAttributes.NaturalFitness = value)
                .ChangeValue(
                    Pace,
                    p => p.PhysicalAttributes.Pace,
                    (p, value) => p.PhysicalAttributes.Pace = value)
                .ChangeValue(
                    RightFoot,
                    p => p.PhysicalAttributes.RightFoot,
                    (p, value) => p.PhysicalAttributes.RightFoot = value)
                .ChangeValue(
                    Stamina,
                    p => p.PhysicalAttributes.Stamina,
                    (p, value) => p.PhysicalAttributes.Stamina = value)
                .ChangeValue(
                    Strength,
                    p => p.PhysicalAttributes.Strength,
                    (p, value) => p.PhysicalAttributes.Strength = value);
        }

        /// <summary>
        /// Every change goes back to a new SetValue on the attribute scale, 1 to 20, whose mode is
        /// Nothing, so the panel changes no value until one is set.
        /// </summary>
        public void ResetFilters()
        {
            // Each reset builds a new object instead of editing the old one, so anything still
            // holding the previous SetValue keeps it unchanged.
            Consistency = new SetValue { Minimum = 1, Maximum = 20 };
            Dirtiness = new SetValue { Minimum = 1, Maximum = 20 };
            ImportantMatches = new SetValue { Minimum = 1, Maximum = 20 };
            InjuryProness = new SetValue { Minimum = 1, Maximum = 20 };
            Versatility = new SetValue { Minimum = 1, Maximum = 20 };
            Acceleration = new SetValue { Minimum = 1, Maximum = 20 };
            Agility = new SetValue { Minimum = 1, Maximum = 20 };
            Balance = new SetValue { Minimum = 1, Maximum = 20 };
            Jumping = new SetValue { Minimum = 1, Maximum = 20 };
            LeftFoot = new SetValue { Minimum = 1, Maximum = 20 };
            NaturalFitness = new SetValue { Minimum = 1, Maximum = 20 };
            Pace = new SetValue { Minimum = 1, Maximum = 20 };
            RightFoot = new SetValue { Minimum = 1, Maximum = 20 };
            Stamina = new SetValue { Minimum = 1, Maximum = 20 };
            Strength = new SetValue { Minimum = 1, Maximum = 20 };
        }
    }
}
