/*
 * One prize-money slot: a 1-based position fixed at construction, and a prize passed through
 * CurrencyConverter on every read and write.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal class CompetitionStagePrizeMoneyItem : BaseObject
    {
        private int _position;

        public CompetitionStagePrizeMoneyItem(Address a, int p, IGameEntity context) : base(a, context)
        {
            Position = p;
        }

        public int Position
        {
            get => _position;
            private set => _position = value;
        }

        public long Prize
        {
            get => CurrencyConverter.ConvertToLocalAmount(Context.Status.dzl(Address), false);
            set => Context.Status.ear(CurrencyConverter.ConvertToWageAmount(value, false), Address);
        }

        public override string ToString()
        {
            // E.g. position 1 with prize 5000 gives "1 - 5000 " plus the currency text, built with
            // the same false flag as Prize.
            return Position + " - " + Prize + " " + CurrencyConverter.FormatWageText(false);
        }
    }
}
