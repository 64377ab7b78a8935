/*
 * Edits a contract clause, adding a Number to the bonus editor. The Type getter returns the stored
 * type field directly. ValueType and NumberType are recomputed from Type on every read, and they
 * decide whether the amount and number inputs are shown. Number is read from the bonus in the
 * constructor, whereas Value and Type are only filled by LoadView.
 */
using System;

using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Contracts
{
    internal class ContractClausuleViewModel : ContractBonusViewModel
    {
        private short number;

        public ContractClausuleViewModel(BonusAndClause bonus)
            : base(bonus)
        {
            number = bonus.Number;
        }

        public override BonusAndClauseType Type => type;
        public BonusAndClauseAmountType ValueType => BonusAndClause.GetAmountType(Type);
        public BonusAndClauseNumberType NumberType => BonusAndClause.GetNumberType(Type);

        public bool ShowValue => ValueType != BonusAndClauseAmountType.None;
        public bool ShowNumber => NumberType != BonusAndClauseNumberType.None;

        public short Number { get => number; set => RaiseAndSetIfChanged(ref number, value); }

        /// <summary>
        /// Always saves Type, but writes Amount and Number only when the clause type uses them.
        /// Fields that the type does not use keep whatever value the bonus already stored.
        /// </summary>
        public override string SaveViewChanges()
        {
            this.bonus.Type = Type;

            if (ShowValue)
            {
                this.bonus.Amount = Value;
            }

            if (ShowNumber)
            {
                this.bonus.Number = Number;
            }

            return string.Empty;
        }
    }
}
