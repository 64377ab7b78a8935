/*
 * Holds one SetValue per mental attribute of a player and, as a step in an item filter chain,
 * passes each of them to ChangeValue together with a getter and a setter for the matching
 * MentalAttributes member. The constructor calls ResetFilters, so every property starts as a new
 * SetValue bounded 1 to 20 before any edit or Apply call. Apply runs a player sequence through
 * fourteen ChangeValue calls in a fixed order and returns the result. The fourteen fields are the
 * only state, and the properties, ResetFilters and Apply all share them.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;

namespace Norvatec.Mvvm.ViewModels.MassEdit.Players
{
    internal partial class MentalAttributesViewModel : ViewModel, IItemFilterChain<Player>
    {
        /// <summary>
        /// These backing fields stay null until the constructor's ResetFilters call, and Apply
        /// reads them through the properties, so it relies on that call having run first.
        /// </summary>
        private SetValue aggression;
        private SetValue anticipation;
        private SetValue bravery;
        private SetValue composure;
        private SetValue concentration;
        private SetValue vision;
        private SetValue decisions;
        private SetValue determination;
        private SetValue flair;
        private SetValue leadership;
        private SetValue offTheBall;
        private SetValue positioning;
        private SetValue teamwork;
        private SetValue workrate;
        
        public MentalAttributesViewModel()
        {
            // Resetting here, rather than initializing the fields directly, routes the first
            // values through the property setters, so each one passes through RaiseAndSetIfChanged
            // like any later edit.
            ResetFilters();
        }
        
        public SetValue Aggression
        {
            get => aggression;
            // The field is passed by ref so the helper can store the new value itself. The other
            // thirteen properties follow this same pattern with their own fields.
            set => this.RaiseAndSetIfChanged(ref aggression, value);
        }

        public SetValue Anticipation
        {
            get => anticipation;
            set => this.RaiseAndSetIfChanged(ref anticipation, value);
        }

        public SetValue Bravery
        {
            get => bravery;
            set => this.RaiseAndSetIfChanged(ref bravery, value);
        }

        public SetValue Composure
        {
            get => composure;
            set => this.RaiseAndSetIfChanged(ref composure, value);
        }

        public SetValue Concentration
        {
            get => concentration;
            set => this.RaiseAndSetIfChanged(ref concentration, value);
        }

        public SetValue Vision
        {
            get => vision;
            set => this.RaiseAndSetIfChanged(ref vision, value);
        }

        public SetValue Decisions
        {
            get => decisions;
            set => this.RaiseAndSetIfChanged(ref decisions, value);
        }

        public SetValue Determination
        {
            get => determination;
            set => this.RaiseAndSetIfChanged(ref determination, value);
        }

        public SetValue Flair
        {
            get => flair;
            set => this.RaiseAndSetIfChanged(ref flair, value);
        }

        public SetValue Leadership
        {
            get => leadership;
            set => this.RaiseAndSetIfChanged(ref leadership, value);
        }

        public SetValue OffTheBall
        {
            get => offTheBall;
            set => this.RaiseAndSetIfChanged(ref offTheBall, value);
        }

        public SetValue Positioning
        {
            get => positioning;
            set => this.RaiseAndSetIfChanged(ref positioning, value);
        }

        public SetValue Teamwork
        {
            get => teamwork;
            set => this.RaiseAndSetIfChanged(ref teamwork, value);
        }

        public SetValue Workrate
        {
            get => workrate;
            set => this.RaiseAndSetIfChanged(ref workrate, value);
        }
        
        public IEnumerable<Player> Apply(IEnumerable<Player> items)
        {
            // Each ChangeValue call takes the sequence returned by the previous one, so attributes
            // are handled in the order listed, from Aggression to Workrate. The getter and setter
            // pair tells the helper how to read and write one member of MentalAttributes on each
            // player.
            items = items
                .ChangeValue(Aggression, p => p.MentalAttributes.Aggression, (p, value) => p.MentalAttributes.Aggression = value)
                .ChangeValue(Anticipation, p => p.MentalAttributes.Anticipation, (p, value) => p.MentalAttributes.Anticipation = value)
                .ChangeValue(Bravery, p => p.MentalAttributes.Bravery, (p, value) => p.MentalAttributes.Bravery = value)
                .ChangeValue(Composure, p => p.MentalAttributes.Composure, (p, value) => p.MentalAttributes.Composure = value)
                .ChangeValue(Concentration, p => p.MentalAttributes.Concentration, (p, value) => p.MentalAttributes.Concentration = value)
                .ChangeValue(Vision, p => p.MentalAttributes.Vision, (p, value) => p.MentalAttributes.Vision = value)
                .ChangeValue(Decisions, p => p.MentalAttributes.Decisions, (p, value) => p.MentalAttributes.Decisions = value)
                .ChangeValue(Determination, p => p.MentalAttributes.Determination, (p, value) => p.MentalAttributes.Determination = value)
                .ChangeValue(Flair, p => p.MentalAttributes.Flair, (p, value) => p.MentalAttributes.Flair = value)
                .ChangeValue(Leadership, p => p.MentalAttributes.Leadership, (p, value) => p.MentalAttributes.Leadership = value)
                .ChangeValue(OffTheBall, p => p.MentalAttributes.OffTheBall, (p, value) => p.MentalAttributes.OffTheBall = value)
                .ChangeValue(Positioning, p => p.MentalAttributes.Positioning, (p, value) => p.MentalAttributes.Positioning = value)
                .ChangeValue(Teamwork, p => p.MentalAttributes.Teamwork, (p, value) => p.MentalAttributes.Teamwork = value)
                .ChangeValue(Workrate, p => p.MentalAttributes.Workrate, (p, value) => p.MentalAttributes.Workrate = value);
            
            // The value returned is the result of the last call in the chain, the Workrate step,
            // not the sequence that was passed in.
            return items;
        }

        /// <summary>
        /// Every change goes back to a new SetValue on the attribute scale, 1 to 20, whose mode is
        /// Nothing, so the panel changes no value until one is set.
        /// </summary>
        public void ResetFilters()
        {
            // Assigning through the properties replaces each SetValue object instead of editing
            // the existing one, so a change notification can go out for every property. For
            // example, after a reset Aggression holds Minimum 1 and Maximum 20 again, whatever an
            // earlier edit had set.
            Aggression = new SetValue { Minimum = 1, Maximum = 20 };
            Anticipation = new SetValue { Minimum = 1, Maximum = 20 };
            Bravery = new SetValue { Minimum = 1, Maximum = 20 };
            Composure = new SetValue { Minimum = 1, Maximum = 20 };
            Concentration = new SetValue { Minimum = 1, Maximum = 20 };
            Vision = new SetValue { Minimum = 1, Maximum = 20 };
            Decisions = new SetValue { Minimum = 1, Maximum = 20 };
            Determination = new SetValue { Minimum = 1, Maximum = 20 };
            Flair = new SetValue { Minimum = 1, Maximum = 20 };
            Leadership = new SetValue { Minimum = 1, Maximum = 20 };
            OffTheBall = new SetValue { Minimum = 1, Maximum = 20 };
            Positioning = new SetValue { Minimum = 1, Maximum = 20 };
            Teamwork = new SetValue { Minimum = 1, Maximum = 20 };
            // Workrate is reset last, which matches its place at the end of the Apply chain.
            Workrate = new SetValue { Minimum = 1, Maximum = 20 };
        }
    }
}
