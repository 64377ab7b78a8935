/*
 * Edits one prize money row of a competition stage: LoadView copies the position and prize from
 * the wrapped item, and SaveViewChanges writes the prize back.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Competitions
{
    internal class PrizeMoneyItemViewModel : ViewModel, IGenericView, ISavableView
    {
        private int position;
        private long prize;

        private readonly CompetitionStagePrizeMoneyItem prizeMoneyItem;

        public PrizeMoneyItemViewModel(CompetitionStagePrizeMoneyItem prizeMoneyItem)
        {
            this.prizeMoneyItem = prizeMoneyItem;
        }

        public int Position
        {
            get { return position; }
            set { this.RaiseAndSetIfChanged(ref position, value); }
        }
        public long Prize
        {
            get { return prize; }
            set { this.RaiseAndSetIfChanged(ref prize, value); }
        }

        /// <summary>
        /// Must run before the properties hold item data; until then both are 0.
        /// </summary>
        public void LoadView()
        {
            Position = prizeMoneyItem.Position;
            Prize = prizeMoneyItem.Prize;
        }
        /// <summary>
        /// Only Prize is written back; Position is display only. The empty string means no message
        /// for this row.
        /// </summary>
        public string SaveViewChanges()
        {
            prizeMoneyItem.Prize = Prize;
            return string.Empty;
        }
    }
}
