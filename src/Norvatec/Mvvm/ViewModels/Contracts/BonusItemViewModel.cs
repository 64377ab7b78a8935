/*
 * Edits a BonusAndClause through a separate working copy of its amount and type. The constructor
 * records whether the item is a clause and builds the list of types that can be chosen for it.
 * LoadView copies Amount and Type into Value and Type, and SaveViewChanges writes them back and
 * returns an empty string. Edits reach the underlying object only when SaveViewChanges runs. The
 * constructor does not call LoadView, so Value and Type keep their defaults until LoadView is
 * called.
 */
using Norvatec.Mvvm.Interfaces;
using Norvatec.Framework.GameObjects;
using System;
using System.Collections.Generic;

namespace Norvatec.Mvvm.ViewModels.Contracts;

internal class BonusItemViewModel : ViewModel, IGenericView, ISavableView {
    protected readonly Norvatec.Framework.GameObjects.BonusAndClause bonus;
    protected long value;
    protected IEnumerable<Norvatec.Framework.GameObjects.BonusAndClauseType> availableTypes;
    protected Norvatec.Framework.GameObjects.BonusAndClauseType type;
    protected bool isClause;

    public BonusItemViewModel(Norvatec.Framework.GameObjects.BonusAndClause bonus) : base(false) {
        this.bonus = bonus;
        // This is captured before InitTypes because InitTypes reads it. The type list is built
        // once, so a later change to bonus.IsClause does not rebuild it.
        this.isClause = bonus.IsClause;
        InitTypes();
    }


    internal Norvatec.Framework.GameObjects.BonusAndClause Bonus {
        get { return this.bonus; }
    }

    public IEnumerable<BonusAndClauseType> AvailableTypes {
        get { return availableTypes; }
        set { RaiseAndSetIfChanged(ref availableTypes, value); }
    }

    public virtual BonusAndClauseType Type {
        get { return type; }
        set { RaiseAndSetIfChanged(ref type, value); }
    }

    public long Value {
        get { return value; }
        set { RaiseAndSetIfChanged(ref this.value, value); }
    }

    public virtual void LoadView() {
        this.Value = bonus.Amount;
        this.Type = bonus.Type;
    }

    public virtual string SaveViewChanges() {
        bonus.Amount = this.Value;
        bonus.Type = this.Type;

        return string.Empty;
    }

    private void InitTypes() {
        var list = new List<BonusAndClauseType>();

        // Enum values are split on BonusTypes. A bonus gets the types in that set and a clause
        // gets every other enum value. The two conditions exclude each other, so each value is
        // added at most once.
        foreach (BonusAndClauseType t in Enum.GetValues(typeof(BonusAndClauseType))) {
            if (!isClause && BonusAndClause.BonusTypes.Contains(t)) {
                list.Add(t);
            }
            if (isClause && !BonusAndClause.BonusTypes.Contains(t)) {
                list.Add(t);
            }
        }

        AvailableTypes = list;
    }
}
