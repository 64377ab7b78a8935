/*
 * Adds clause-specific editing, where the chosen Type decides which extra fields apply.
 * GetAmountType and GetNumberType drive the Show* flags. When the number type is Days, Number is a
 * day offset from ReferenceViewModel.StartDate, and ExpireDate presents it as a date, with -1
 * meaning no date. Setting Type raises change notifications for every property derived from it.
 * SaveViewChanges writes Amount and Number only when they are shown for the current type.
 */
using Norvatec.Framework.GameObjects;
using System;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Contracts;

internal class ClauseItemViewModel : BonusItemViewModel {
    private short number;

    public ClauseItemViewModel(Norvatec.Framework.GameObjects.BonusAndClause bonus, ContractViewModel referenceViewModel) : base(bonus) {
        ReferenceViewModel = referenceViewModel;
        // This goes through the ExpireDate setter, which stores -1 in Number.
        UnsetExpiryDateCommand = new Command(() => ExpireDate = null, true);
    }

    public ICommand UnsetExpiryDateCommand { get; private set; }

    public override BonusAndClauseType Type {
        get { return type; }
        set {
            // ValueType, NumberType and the Show* flags are computed from Type rather than stored,
            // so their change notifications must be raised here.
            RaiseAndSetIfChanged(ref type, value, nameof(Type));
            RaisePropertyChanged(nameof(ValueType));
            RaisePropertyChanged(nameof(NumberType));
            RaisePropertyChanged(nameof(ShowValue));
            RaisePropertyChanged(nameof(ShowNumber));
            RaisePropertyChanged(nameof(ShowExpireDate));
            RaisePropertyChanged(nameof(ShowUnsetExpireDate));
        }
    }

    public ContractViewModel ReferenceViewModel { get; private set; }

    public BonusAndClauseAmountType ValueType {
        get { return BonusAndClause.GetAmountType(Type); }
    }

    public BonusAndClauseNumberType NumberType {
        get { return BonusAndClause.GetNumberType(Type); }
    }

    public bool ShowValue {
        get { return ValueType != BonusAndClauseAmountType.None; }
    }

    public bool ShowNumber {
        // The Days number type is edited as a date through ExpireDate instead of as a raw number.
        get { return NumberType != BonusAndClauseNumberType.None && NumberType != BonusAndClauseNumberType.Days; }
    }

    public bool ShowExpireDate {
        get { return NumberType == BonusAndClauseNumberType.Days; }
    }

    public bool ShowUnsetExpireDate {
        get {
            if (ShowExpireDate) {
                return ExpireDate != null;
            }
            return false;                
        }
    }

    public short Number {
        get { return number; }
        set {
            RaiseAndSetIfChanged(ref number, value);
            // ExpireDate and ShowUnsetExpireDate are derived from Number, so they change whenever
            // Number does.
            RaisePropertyChanged(nameof(ExpireDate));
            RaisePropertyChanged(nameof(ShowUnsetExpireDate));
        }
    }

    public override void LoadView() {
        this.Type = bonus.Type;
        this.Value = bonus.Amount;
        Number = bonus.Number;
    }

    public override string SaveViewChanges() {
        bonus.Type = this.Type;
        // Fields hidden for the current type leave the stored Amount or Number on the bonus
        // untouched.
        if (ShowValue) {
            bonus.Amount = this.Value;
        }
        if (ShowNumber || ShowExpireDate) {
            bonus.Number = this.Number;
        }
        return string.Empty;
    }

    public DateTime? ExpireDate {
        get {
            // A negative offset means no expiry. Otherwise Number 30 gives StartDate plus 30 days,
            // and 0 gives StartDate itself.
            if (Number < 0) {
                return null;
            }
            return ReferenceViewModel.StartDate.AddDays(Number);
        }
        set {
            // A missing date, or one before StartDate, is stored as -1 and reads back as null.
            if (value == null || value < ReferenceViewModel.StartDate) {
                Number = -1;
            }
            else {
                var d = (DateTime)value;
                TimeSpan diff = d.Subtract(ReferenceViewModel.StartDate);
                // The cast drops fractional days. A time 10.5 days after StartDate stores 10.
                Number = (short)diff.TotalDays;
            }
            RaisePropertyChanged(nameof(ExpireDate));
            RaisePropertyChanged(nameof(ShowUnsetExpireDate));
        }
    }
}
