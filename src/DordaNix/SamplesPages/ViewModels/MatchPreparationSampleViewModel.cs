using Norvatec.Mvvm.ViewModels;

namespace DordaNix.SamplesPages.ViewModels
{
    /// <summary>
    /// A sample viewmodel that has all the tactic properties.
    /// </summary>
    internal class MatchPreparationSampleViewModel : ViewModel
    {
        /// <summary>
        /// Gets or sets the formation.
        /// </summary>
        public int Formation
        {
            get => formation;
            // Every setting is a plain int with no range check. Setting a value notifies only when
            // it differs.
            set => RaiseAndSetIfChanged(ref formation, value);
        }

        /// <summary>
        /// Gets or sets the mentality.
        /// </summary>
        public int Mentality
        {
            get => mentality;
            set => RaiseAndSetIfChanged(ref mentality, value);
        }

        /// <summary>
        /// Gets or sets the passing style.
        /// </summary>
        public int PassingStyle
        {
            get => passingStyle;
            set => RaiseAndSetIfChanged(ref passingStyle, value);
        }

        /// <summary>
        /// Gets or sets the creative freedom.
        /// </summary>
        public int CreativeFreedom
        {
            get => creativeFreedom;
            set => RaiseAndSetIfChanged(ref creativeFreedom, value);
        }

        /// <summary>
        /// Gets or sets the closing down.
        /// </summary>
        public int ClosingDown
        {
            get => closingDown;
            set => RaiseAndSetIfChanged(ref closingDown, value);
        }

        /// <summary>
        /// Gets or sets the marking.
        /// </summary>
        public int Marking
        {
            get => marking;
            set => RaiseAndSetIfChanged(ref marking, value);
        }

        /// <summary>
        /// Gets or sets the tempo.
        /// </summary>
        public int Tempo
        {
            get => tempo;
            set => RaiseAndSetIfChanged(ref tempo, value);
        }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        public int Width
        {
            get => width;
            set => RaiseAndSetIfChanged(ref width, value);
        }

        /// <summary>
        /// All backing fields start at 0, so a fresh sample shows every tactic setting at zero.
        /// </summary>
        private int formation;
        private int mentality;
        private int passingStyle;
        private int creativeFreedom;
        private int closingDown;
        private int marking;
        private int tempo;
        private int width;
    }
}
