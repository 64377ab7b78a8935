using System;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Players
{
    partial class PersonalityAttributesViewModel : ViewModel
    {
        #region Fields

        /// <summary>
        /// Each attribute is an sbyte, so a value can only lie between -128 and 127. Every field
        /// here is backed by one property below.
        /// </summary>
        private sbyte adaptability;
        private sbyte ambition;
        private sbyte loyalty;
        private sbyte pressure;
        private sbyte professional;
        private sbyte sportsmanship;
        private sbyte temperament;
        private sbyte controversy;

        #endregion

        #region "Constructor"

        /// <summary>
        /// The step commands are created once here and have private setters, so a binding keeps the
        /// same command instance for the life of the view model.
        /// </summary>
        public PersonalityAttributesViewModel() : base()
        {
            IncreaseAttributesCommand = new RelayCommand(IncreaseAttributes, true);
            DecreaseAttributesCommand = new RelayCommand(DecreaseAttributes, true);
        }

        #endregion

        #region "Properties"

        public ICommand IncreaseAttributesCommand { get; private set; }
        public ICommand DecreaseAttributesCommand { get; private set; }

        /// <summary>
        ///   Gets or sets the adaptability.
        /// </summary>
        /// <value>
        ///   The adaptability.
        /// </value>
        public sbyte Adaptability 
        { 
            get { return this.adaptability; } 
            // The literal is the name sent with the change notification. It must match the
            // property name, or bindings to Adaptability will not refresh.
            set { this.RaiseAndSetIfChanged(ref this.adaptability, value, "Adaptability"); } 
        }

        /// <summary>
        ///   Gets or sets the ambition.
        /// </summary>
        /// <value>
        ///   The ambition.
        /// </value>
        public sbyte Ambition
        {
            get { return this.ambition; }
            set { this.RaiseAndSetIfChanged(ref this.ambition, value, "Ambition"); } 
        }

        /// <summary>
        ///   Gets or sets the loyalty.
        /// </summary>
        /// <value>
        ///   The loyalty.
        /// </value>
        public sbyte Loyalty
        {
            get { return this.loyalty; }
            set { this.RaiseAndSetIfChanged(ref this.loyalty, value, "Loyalty"); } 
        }

        /// <summary>
        ///   Gets or sets the pressure.
        /// </summary>
        /// <value>
        ///   The pressure.
        /// </value>
        public sbyte Pressure
        {
            get { return this.pressure; }
            set { this.RaiseAndSetIfChanged(ref this.pressure, value, "Pressure"); } 
        }

        /// <summary>
        ///   Gets or sets the professional.
        /// </summary>
        /// <value>
        ///   The professional.
        /// </value>
        public sbyte Professional
        {
            get { return this.professional; }
            set { this.RaiseAndSetIfChanged(ref this.professional, value, "Professional"); } 
        }

        /// <summary>
        ///   Gets or sets the sportsmanship.
        /// </summary>
        /// <value>
        ///   The sportsmanship.
        /// </value>
        public sbyte Sportsmanship
        {
            get { return this.sportsmanship; }
            set { this.RaiseAndSetIfChanged(ref this.sportsmanship, value, "Sportsmanship"); } 
        }

        /// <summary>
        ///   Gets or sets the temperament.
        /// </summary>
        /// <value>
        ///   The temperament.
        /// </value>
        public sbyte Temperament
        {
            get { return this.temperament; }
            set { this.RaiseAndSetIfChanged(ref this.temperament, value, "Temperament"); } 
        }

        /// <summary>
        ///   Gets or sets the controversy.
        /// </summary>
        /// <value>
        ///   The controversy.
        /// </value>
        public sbyte Controversy
        {
            get { return this.controversy; }
            set { this.RaiseAndSetIfChanged(ref this.controversy, value, "Controversy"); }
        }

        #endregion

        #region "Methods"

        /// <summary>
        ///   Sets all attributes to value.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        public void SetAllAttributesToValue(sbyte newValue)
        {
            // Passes the value with the flag false. The increase and decrease commands instead
            // pass a step of 1 or -1 with the flag true, and that flag is the only other
            // difference between these calls.
            SetValues(newValue, false);
        }

        /// <summary>
        ///   Increases the attributes.
        /// </summary>
        private void IncreaseAttributes()
        {
            // Passes a step of +1 with the flag true, the same call the decrease command makes
            // with -1.
            SetValues(1, true);
        }

        /// <summary>
        ///   Decreases the attributes.
        /// </summary>
        private void DecreaseAttributes()
        {
            // Mirror of IncreaseAttributes; only the sign of the step differs.
            SetValues(-1, true);
        }

        #endregion
    }

    partial class PhysicalAttributesViewModel : ViewModel
    {
        #region Fields

        /// <summary>
        /// Same layout as the personality attributes: one sbyte field per property, each limited to
        /// -128 to 127.
        /// </summary>
        private sbyte acceleration;
        private sbyte agility;
        private sbyte balance;
        private sbyte jumping;
        private sbyte leftFoot;
        private sbyte naturalFitness;
        private sbyte pace;
        private sbyte rightFoot;
        private sbyte stamina;
        private sbyte strength;

        #endregion

        #region "Constructor"

        /// <summary>
        /// The step commands are built once, as in the other attribute view models, so bindings
        /// never see a replaced instance.
        /// </summary>
        public PhysicalAttributesViewModel() : base()
        {
            IncreaseAttributesCommand = new RelayCommand(IncreaseAttributes, true);
            DecreaseAttributesCommand = new RelayCommand(DecreaseAttributes, true);
        }

        #endregion

        #region "Properties"

        public ICommand IncreaseAttributesCommand { get; private set; }
        public ICommand DecreaseAttributesCommand { get; private set; }

        /// <summary>
        ///   Gets or sets the acceleration.
        /// </summary>
        /// <value>
        ///   The acceleration.
        /// </value>
        public sbyte Acceleration
        {
            get { return this.acceleration; }
            // The string passed here must stay equal to the property name, or views bound to
            // Acceleration miss the update.
            set { this.RaiseAndSetIfChanged(ref this.acceleration, value, "Acceleration"); }
        }

        /// <summary>
        ///   Gets or sets the agility.
        /// </summary>
        /// <value>
        ///   The agility.
        /// </value>
        public sbyte Agility
        {
            get { return this.agility; }
            set { this.RaiseAndSetIfChanged(ref this.agility, value, "Agility"); }
        }

        /// <summary>
        ///   Gets or sets the balance.
        /// </summary>
        /// <value>
        ///   The balance.
        /// </value>
        public sbyte Balance
        {
            get { return this.balance; }
            set { this.RaiseAndSetIfChanged(ref this.balance, value, "Balance"); }
        }

        /// <summary>
        ///   Gets or sets the jumping.
        /// </summary>
        /// <value>
        ///   The jumping.
        /// </value>
        public sbyte Jumping
        {
            get { return this.jumping; }
            set { this.RaiseAndSetIfChanged(ref this.jumping, value, "Jumping"); }
        }

        /// <summary>
        ///   Gets or sets the left foot.
        /// </summary>
        /// <value>
        ///   The left foot.
        /// </value>
        public sbyte LeftFoot
        {
            get { return this.leftFoot; }
            set { this.RaiseAndSetIfChanged(ref this.leftFoot, value, "LeftFoot"); }
        }

        /// <summary>
        ///   Gets or sets the natural fitness.
        /// </summary>
        /// <value>
        ///   The natural fitness.
        /// </value>
        public sbyte NaturalFitness
        {
            get { return this.naturalFitness; }
            set { this.RaiseAndSetIfChanged(ref this.naturalFitness, value, "NaturalFitness"); }
        }

        /// <summary>
        ///   Gets or sets the pace.
        /// </summary>
        /// <value>
        ///   The pace.
        /// </value>
        public sbyte Pace
        {
            get { return this.pace; }
            set { this.RaiseAndSetIfChanged(ref this.pace, value, "Pace"); }
        }

        /// <summary>
        ///   Gets or sets the right foot.
        /// </summary>
        /// <value>
        ///   The right foot.
        /// </value>
        public sbyte RightFoot
        {
            get { return this.rightFoot; }
            set { this.RaiseAndSetIfChanged(ref this.rightFoot, value, "RightFoot"); }
        }

        /// <summary>
        ///   Gets or sets the stamina.
        /// </summary>
        /// <value>
        ///   The stamina.
        /// </value>
        public sbyte Stamina
        {
            get { return this.stamina; }
            set { this.RaiseAndSetIfChanged(ref this.stamina, value, "Stamina"); }
        }

        /// <summary>
        ///   Gets or sets the strength.
        /// </summary>
        /// <value>
        ///   The strength.
        /// </value>
        public sbyte Strength
        {
            get { return this.strength; }
            set { this.RaiseAndSetIfChanged(ref this.strength, value, "Strength"); }
        }

        #endregion

        #region "Methods"

        /// <summary>
        ///   Sets all attributes to value.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        public void SetAllAttributesToValue(sbyte newValue)
        {
            // Same call shape as the personality attributes: an absolute value with the flag
            // false.
            SetValues(newValue, false);
        }

        /// <summary>
        ///   Increases the attributes.
        /// </summary>
        private void IncreaseAttributes()
        {
            // Step of +1 with the flag true. DecreaseAttributes differs only in the sign.
            SetValues(1, true);
        }

        /// <summary>
        ///   Decreases the attributes.
        /// </summary>
        private void DecreaseAttributes()
        {
            // Step of -1, the counterpart of IncreaseAttributes.
            SetValues(-1, true);
        }

        #endregion
    }

    /// <summary>
    ///   Represents the Attribute grid.
    /// </summary>
    partial class TechnicalAttributesViewModel : ViewModel
    {
        #region Fields

        /// <summary>
        /// Fourteen sbyte attributes, each limited to -128 to 127. The one-line properties below
        /// follow the same pattern as the longer ones in the other attribute view models.
        /// </summary>
        private sbyte corners;
        private sbyte crossing;
        private sbyte dribbling;
        private sbyte finishing;
        private sbyte firstTouch;
        private sbyte freekicks;
        private sbyte heading;
        private sbyte longShots;
        private sbyte longthrows;
        private sbyte marking;
        private sbyte passing;
        private sbyte penaltyTaking;
        private sbyte tackling;
        private sbyte technique;

        #endregion

        #region "Constructor"

        /// <summary>
        /// Commands are assigned once and exposed through private setters, so their instances stay
        /// fixed.
        /// </summary>
        public TechnicalAttributesViewModel() : base()
        {
            IncreaseAttributesCommand = new RelayCommand(IncreaseAttributes, true);
            DecreaseAttributesCommand = new RelayCommand(DecreaseAttributes, true);
        }

        #endregion

        #region "Properties"

        public ICommand IncreaseAttributesCommand { get; private set; }
        public ICommand DecreaseAttributesCommand { get; private set; }

        /// <summary>
        /// Gets or sets the corners.
        /// </summary>
        public sbyte Corners { get { return this.corners; } set { this.RaiseAndSetIfChanged(ref this.corners, value, "Corners"); } }

        /// <summary>
        /// Gets or sets the crossing.
        /// </summary>
        public sbyte Crossing { get { return this.crossing; } set { this.RaiseAndSetIfChanged(ref this.crossing, value, "Crossing"); } }

        /// <summary>
        /// Gets or sets the dribbling.
        /// </summary>
        public sbyte Dribbling { get { return this.dribbling; } set { this.RaiseAndSetIfChanged(ref this.dribbling, value, "Dribbling"); } }

        /// <summary>
        /// Gets or sets the finishing.
        /// </summary>
        public sbyte Finishing { get { return this.finishing; } set { this.RaiseAndSetIfChanged(ref this.finishing, value, "Finishing"); } }

        /// <summary>
        /// Gets or sets the first touch.
        /// </summary>
        public sbyte FirstTouch { get { return this.firstTouch; } set { this.RaiseAndSetIfChanged(ref this.firstTouch, value, "FirstTouch"); } }

        /// <summary>
        /// Gets or sets the freekicks.
        /// </summary>
        public sbyte Freekicks { get { return this.freekicks; } set { this.RaiseAndSetIfChanged(ref this.freekicks, value, "Freekicks"); } }

        /// <summary>
        /// Gets or sets the heading.
        /// </summary>
        public sbyte Heading { get { return this.heading; } set { this.RaiseAndSetIfChanged(ref this.heading, value, "Heading"); } }

        /// <summary>
        /// Gets or sets the long shots.
        /// </summary>
        public sbyte LongShots { get { return this.longShots; } set { this.RaiseAndSetIfChanged(ref this.longShots, value, "LongShots"); } }

        /// <summary>
        /// Gets or sets the longthrows.
        /// </summary>
        public sbyte Longthrows { get { return this.longthrows; } set { this.RaiseAndSetIfChanged(ref this.longthrows, value, "Longthrows"); } }

        /// <summary>
        /// Gets or sets the marking.
        /// </summary>
        public sbyte Marking { get { return this.marking; } set { this.RaiseAndSetIfChanged(ref this.marking, value, "Marking"); } }

        /// <summary>
        /// Gets or sets the passing.
        /// </summary>
        public sbyte Passing { get { return this.passing; } set { this.RaiseAndSetIfChanged(ref this.passing, value, "Passing"); } }

        /// <summary>
        /// Gets or sets the penalty taking.
        /// </summary>
        public sbyte PenaltyTaking { get { return this.penaltyTaking; } set { this.RaiseAndSetIfChanged(ref this.penaltyTaking, value, "PenaltyTaking"); } }

        /// <summary>
        /// Gets or sets the tackling.
        /// </summary>
        public sbyte Tackling { get { return this.tackling; } set { this.RaiseAndSetIfChanged(ref this.tackling, value, "Tackling"); } }

        /// <summary>
        /// Gets or sets the technique.
        /// </summary>
        public sbyte Technique { get { return this.technique; } set { this.RaiseAndSetIfChanged(ref this.technique, value, "Technique"); } }

        #endregion

        #region "Methods"

        /// <summary>
        ///   Sets all attributes to value.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        public void SetAllAttributesToValue(sbyte newValue)
        {
            // An absolute value with the flag false, as in the other attribute view models.
            SetValues(newValue, false);
        }

        /// <summary>
        ///   Increases the attributes.
        /// </summary>
        private void IncreaseAttributes()
        {
            // Step of +1 with the flag true.
            SetValues(1, true);
        }

        /// <summary>
        ///   Decreases the attributes.
        /// </summary>
        private void DecreaseAttributes()
        {
            // Step of -1 with the flag true.
            SetValues(-1, true);
        }

        #endregion
    }
}
