/*
 * Holds a currency as a mutable name, multiplier value and symbol. Equality and hashing compare
 * only the name and the symbol, case-insensitively under the invariant culture, and ignore the
 * value.
 */
using System;

namespace Norvatec.Framework.Currencies
{
    public class Currency
    {
        private string _name;
        private double _value;
        private string _symbol;

        /// <summary>
        /// The name of the currency
        /// </summary>
        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        /// <summary>
        /// The multiplier value of the currency
        /// </summary>
        public double Value
        {
            get { return this._value; }
            set { this._value = value; }
        }

        public string Symbol
        {
            get { return this._symbol; }
            set { this._symbol = value; }
        }

        /// <summary>
        /// For example, "Euro"/"EUR" equals "EURO"/"eur" even when the two Value fields differ. Any
        /// object that is not a Currency falls back to base object equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            Currency other = obj as Currency;
            if (other != null)
                return this.Name.Equals(other.Name, StringComparison.InvariantCultureIgnoreCase) && this.Symbol.Equals(other.Symbol, StringComparison.InvariantCultureIgnoreCase);
            else
                return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Both hashes use the same case-insensitive comparer as Equals, so currencies that
            // compare equal get the same hash code.
            return StringComparer.InvariantCultureIgnoreCase.GetHashCode(Name) + StringComparer.InvariantCultureIgnoreCase.GetHashCode(Symbol);
        }

        public override string ToString()
        {
            // With Name "Euro" and Symbol "EUR" this gives "Euro - EUR". A null or empty symbol
            // gives only the name.
            if (String.IsNullOrEmpty(this.Symbol))
                return this.Name;
            else
                return this.Name + " " + "-" + " " + this.Symbol;
        }
    }
}
