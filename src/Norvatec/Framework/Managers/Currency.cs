/*
 * Holds a currency's name, symbol and rate, with conversions that multiply by Value or divide by
 * it.
 */
namespace Norvatec.Framework.Managers
{
    public class Currency
    {
        public string Name { get; set; }
        public double Value { get; set; }
        public string Symbol { get; set; }

        internal static double ToBaseAmount(double value, Currency desiredCurrency)
        {
            return value * desiredCurrency.Value;
        }

        /// <summary>
        /// Example: with Value 2, 20 becomes 10; a Value of zero gives infinity or NaN, not an
        /// exception.
        /// </summary>
        internal static double FromBaseAmount(double value, Currency fromCurrency)
        {
            return value / fromCurrency.Value;
        }

        public override string ToString()
        {
            return Name + " " + Symbol;
        }
    }
}
