/*
 * Edits one BonusAndClause through bindable Value and Type properties. The constructor only works
 * out which types the item may use. LoadView copies Amount and Type from the bonus into the
 * properties, and until it runs they keep their default values. SaveViewChanges writes them back
 * into the same bonus object, which is shared with the caller, and returns an empty string. The
 * fields are protected so the clause subclass can read them directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Contracts
{
    internal class ContractBonusViewModel : ViewModel, IGenericView, ISavableView
    {
        protected readonly BonusAndClause bonus;
        protected long value;
        protected IEnumerable<BonusAndClauseType> availableTypes;
        protected BonusAndClauseType type;

        public ContractBonusViewModel(BonusAndClause bonus)
        {
            this.bonus = bonus;
            this.InitTypes();
        }

        public IEnumerable<BonusAndClauseType> AvailableTypes { get => availableTypes; set => RaiseAndSetIfChanged(ref availableTypes, value); }
        public virtual BonusAndClauseType Type { get => type; set => RaiseAndSetIfChanged(ref type, value); }
        public long Value { get => value; set => RaiseAndSetIfChanged(ref this.value, value); }

        public virtual void LoadView()
        {
            Value = this.bonus.Amount;
            Type = this.bonus.Type;
        }

        public virtual string SaveViewChanges()
        {
            this.bonus.Amount = Value;
            this.bonus.Type = Type;

            return string.Empty;
        }

        /// <summary>
        /// Splits the enum values using NonClauseTypes. A clause gets every value that is not in
        /// that set, and a plain bonus gets only the values that are in it, so the two lists never
        /// overlap. For example, with values A, B and C and NonClauseTypes {A}, a clause offers B
        /// and C, and a bonus offers only A.
        /// </summary>
        private void InitTypes()
        {
            var list = new List<BonusAndClauseType>();

            foreach (BonusAndClauseType bonusType in Enum.GetValues(typeof(BonusAndClauseType)))
            {
                if (this.bonus.IsClause)
                {
                    if (!BonusAndClause.NonClauseTypes.Contains(bonusType))
                    {
                        list.Add(bonusType);
                    }

                    // Skips the bonus branch below, so a clause never gains types from both tests.
                    continue;
                }

                if (!this.bonus.IsClause && BonusAndClause.NonClauseTypes.Contains(bonusType))
                {
                    list.Add(bonusType);
                }
            }

            AvailableTypes = list;
        }
    }
}
