using System;
using Norvatec.Framework.GameObjects;

internal partial struct GuardedInt {

    private int currentValue;

    internal int storedValue;

    internal int mirrorValue;

    /// <summary>
    /// The int is cast to short before storing, so only -32768..32767 survives: 40000 would become
    /// -25536. Every table value below fits in that range.
    /// </summary>
    public static implicit operator GuardedInt(int val) {
        return new GuardedInt((short)val);
    }

    public static implicit operator GuardedInt(short val) {
        return new GuardedInt(val);
    }

    public static implicit operator int(GuardedInt instance) {
        return instance.Value;
    }

    /// <summary>
    /// The setter writes currentValue and mirrorValue but never storedValue, so the two halves of
    /// each table must be assigned separately.
    /// </summary>
    internal int Value {
        get {
            return this.currentValue;
        }
        set {
            this.currentValue = value;
            this.mirrorValue = value;
        }
    }

    /// <summary>
    /// An exact Player record, or a PlayerStaff record when the game's SharesPlayerLayout is set,
    /// uses Value. Every other owner uses storedValue. A null owner throws at GetType.
    /// </summary>
    internal int ResolveFor(BaseObject owner) {
        // This is an exact type comparison, so a type derived from Player does not match here and
        // falls through to the checks below.
        if (owner.GetType() == typeof(Player)) {
            return this.Value;
        }
        PlayerStaff staff = owner as PlayerStaff;
        if (staff != null && owner.Context.Game.SharesPlayerLayout) {
            return this.Value;
        }
        return this.storedValue;
    }
}

/// <summary>
/// Each offset holds one value for player records (Value) and one for other records (storedValue).
/// Call one of the Apply methods before reading, because the field initializers only set 0.
/// </summary>
internal sealed class StatBlock : ImageLayoutBase {

    private GuardedInt Offset01 = 0;

    internal GuardedInt Offset02 = 0;

    internal GuardedInt Offset03 = 0;

    internal GuardedInt Offset04 = 0;

    internal GuardedInt Offset05 = 0;

    internal GuardedInt Offset06 = 0;

    internal GuardedInt Offset07 = 0;

    internal GuardedInt Offset08 = 0;

    internal GuardedInt Offset09 = 0;

    internal GuardedInt Offset10 = 0;

    internal GuardedInt Offset11 = 0;

    internal GuardedInt Offset12 = 0;

    internal GuardedInt Offset13 = 0;

    internal GuardedInt Offset14 = 0;

    internal GuardedInt Offset15 = 0;

    internal GuardedInt Offset16 = 0;

    internal GuardedInt Offset17 = 0;

    internal GuardedInt Offset18 = 0;

    internal GuardedInt Offset19 = 0;

    internal GuardedInt Offset20 = 0;

    internal GuardedInt Offset21 = 0;

    internal GuardedInt Offset22 = 0;

    internal GuardedInt Offset23 = 0;

    internal GuardedInt Offset24 = 0;

    internal GuardedInt Offset25 = 0;

    internal GuardedInt Offset26 = 0;

    internal GuardedInt Offset27 = 0;

    internal GuardedInt Offset28 = 0;

    internal GuardedInt Offset29 = 0;

    internal GuardedInt Offset30 = 0;

    internal GuardedInt Offset31 = 0;

    internal GuardedInt Offset32 = 0;

    internal GuardedInt Offset33 = 0;

    internal GuardedInt Offset34 = 0;

    internal GuardedInt Offset35 = 0;

    internal GuardedInt Offset36 = 0;

    public StatBlock(bool isPe64) : base(isPe64) {
    }

    /// <summary>
    /// On a 64-bit build every entry is 0. On 32-bit the offsets are mostly negative and equal for
    /// both halves, with the exceptions noted below.
    /// </summary>
    internal void ApplyBaseOffsets() {
        this.Offset02.Value = this.IsPe64 ? 0 : 8;
        this.Offset03.Value = this.IsPe64 ? 0 : 12;
        this.Offset01.Value = this.IsPe64 ? 0 : 16;
        // Offset22 and Offset07 are 0 for players but 20 and 21 in the stored half on 32-bit.
        this.Offset22.Value = 0;
        this.Offset07.Value = 0;
        this.Offset12.Value = this.IsPe64 ? 0 : -300;
        this.Offset04.Value = this.IsPe64 ? 0 : -280;
        this.Offset05.Value = this.IsPe64 ? 0 : -272;
        this.Offset06.Value = this.IsPe64 ? 0 : -264;
        this.Offset13.Value = this.IsPe64 ? 0 : -256;
        this.Offset14.Value = this.IsPe64 ? 0 : -248;
        this.Offset21.Value = this.IsPe64 ? 0 : -240;
        this.Offset20.Value = this.IsPe64 ? 0 : -232;
        // These four are consecutive bytes, -223..-220 for players. In the stored half, Offset08,
        // Offset11 and Offset09 move down one byte to -224..-222.
        this.Offset08.Value = this.IsPe64 ? 0 : -223;
        this.Offset11.Value = this.IsPe64 ? 0 : -222;
        this.Offset10.Value = this.IsPe64 ? 0 : -221;
        this.Offset09.Value = this.IsPe64 ? 0 : -220;
        this.Offset25.Value = this.IsPe64 ? 0 : -216;
        this.Offset24.Value = this.IsPe64 ? 0 : -192;
        this.Offset27.Value = this.IsPe64 ? 0 : -168;
        this.Offset28.Value = this.IsPe64 ? 0 : -160;
        this.Offset19.Value = this.IsPe64 ? 0 : -152;
        this.Offset31.Value = this.IsPe64 ? 0 : -128;
        this.Offset30.Value = this.IsPe64 ? 0 : -104;
        this.Offset23.Value = this.IsPe64 ? 0 : -88;
        this.Offset32.Value = this.IsPe64 ? 0 : -80;
        this.Offset29.Value = 0;
        this.Offset33.Value = this.IsPe64 ? 0 : -36;
        this.Offset34.Value = this.IsPe64 ? 0 : -32;
        this.Offset36.Value = this.IsPe64 ? 0 : -14;
        // Offset15..Offset18 are four consecutive bytes (-12..-9) and match in both halves.
        this.Offset15.Value = this.IsPe64 ? 0 : -12;
        this.Offset16.Value = this.IsPe64 ? 0 : -11;
        this.Offset17.Value = this.IsPe64 ? 0 : -10;
        this.Offset18.Value = this.IsPe64 ? 0 : -9;
        this.Offset35.Value = 0;
        // Value assignments never touch storedValue, so this block can come before or after the
        // Value block.
        this.Offset02.storedValue = this.IsPe64 ? 0 : 8;
        this.Offset03.storedValue = this.IsPe64 ? 0 : 12;
        this.Offset01.storedValue = this.IsPe64 ? 0 : 16;
        this.Offset22.storedValue = this.IsPe64 ? 0 : 20;
        this.Offset07.storedValue = this.IsPe64 ? 0 : 21;
        this.Offset12.storedValue = this.IsPe64 ? 0 : -300;
        this.Offset04.storedValue = this.IsPe64 ? 0 : -280;
        this.Offset05.storedValue = this.IsPe64 ? 0 : -272;
        this.Offset06.storedValue = this.IsPe64 ? 0 : -264;
        this.Offset13.storedValue = this.IsPe64 ? 0 : -256;
        this.Offset14.storedValue = this.IsPe64 ? 0 : -248;
        this.Offset21.storedValue = this.IsPe64 ? 0 : -240;
        this.Offset20.storedValue = this.IsPe64 ? 0 : -232;
        this.Offset08.storedValue = this.IsPe64 ? 0 : -224;
        this.Offset11.storedValue = this.IsPe64 ? 0 : -223;
        this.Offset09.storedValue = this.IsPe64 ? 0 : -222;
        this.Offset25.storedValue = this.IsPe64 ? 0 : -216;
        this.Offset24.storedValue = this.IsPe64 ? 0 : -192;
        this.Offset27.storedValue = this.IsPe64 ? 0 : -168;
        this.Offset28.storedValue = this.IsPe64 ? 0 : -160;
        this.Offset19.storedValue = this.IsPe64 ? 0 : -152;
        this.Offset31.storedValue = 0;
        this.Offset30.storedValue = 0;
        this.Offset32.storedValue = 0;
        this.Offset29.storedValue = this.IsPe64 ? 0 : -72;
        this.Offset33.storedValue = 0;
        this.Offset34.storedValue = 0;
        this.Offset36.storedValue = 0;
        this.Offset15.storedValue = this.IsPe64 ? 0 : -12;
        this.Offset16.storedValue = this.IsPe64 ? 0 : -11;
        this.Offset17.storedValue = this.IsPe64 ? 0 : -10;
        this.Offset18.storedValue = this.IsPe64 ? 0 : -9;
        this.Offset35.storedValue = this.IsPe64 ? 0 : -6;
    }

    /// <summary>
    /// On 32-bit both halves mostly agree. On 64-bit many stored offsets sit 4 bytes higher than
    /// the player ones. For example, Offset12 is 40 for players and 44 in the stored half.
    /// </summary>
    internal void ApplyScaledOffsets() {
        this.Offset02.Value = this.IsPe64 ? 4 : 8;
        this.Offset03.Value = this.IsPe64 ? 8 : 12;
        this.Offset01.Value = this.IsPe64 ? 12 : 16;
        this.Offset22.Value = this.IsPe64 ? 16 : 24;
        // Here the 64-bit stored value is lower, not higher: 21 for players but 17 in the stored
        // half.
        this.Offset07.Value = this.IsPe64 ? 21 : 25;
        this.Offset12.Value = this.IsPe64 ? 40 : 68;
        this.Offset04.Value = this.IsPe64 ? 52 : 88;
        this.Offset05.Value = this.IsPe64 ? 56 : 96;
        this.Offset06.Value = this.IsPe64 ? 60 : 104;
        this.Offset13.Value = this.IsPe64 ? 64 : 112;
        this.Offset14.Value = this.IsPe64 ? 68 : 120;
        this.Offset21.Value = this.IsPe64 ? 72 : 128;
        this.Offset20.Value = this.IsPe64 ? 80 : 136;
        this.Offset08.Value = this.IsPe64 ? 85 : 145;
        this.Offset11.Value = this.IsPe64 ? 86 : 146;
        this.Offset10.Value = this.IsPe64 ? 87 : 147;
        this.Offset09.Value = this.IsPe64 ? 88 : 148;
        this.Offset25.Value = this.IsPe64 ? 92 : 152;
        this.Offset24.Value = this.IsPe64 ? 104 : 176;
        this.Offset27.Value = this.IsPe64 ? 116 : 200;
        this.Offset28.Value = this.IsPe64 ? 120 : 208;
        this.Offset19.Value = this.IsPe64 ? 124 : 216;
        this.Offset31.Value = this.IsPe64 ? 136 : 240;
        this.Offset30.Value = this.IsPe64 ? 148 : 264;
        this.Offset23.Value = this.IsPe64 ? 164 : 280;
        // On 64-bit, Offset32 and Offset29 share 168 for players. In the stored half they split to
        // 168 and 176.
        this.Offset32.Value = this.IsPe64 ? 168 : 288;
        this.Offset29.Value = this.IsPe64 ? 168 : 296;
        this.Offset33.Value = this.IsPe64 ? 196 : 332;
        this.Offset34.Value = this.IsPe64 ? 200 : 336;
        this.Offset15.Value = this.IsPe64 ? 224 : 356;
        this.Offset16.Value = this.IsPe64 ? 225 : 357;
        this.Offset17.Value = this.IsPe64 ? 226 : 358;
        this.Offset18.Value = this.IsPe64 ? 227 : 359;
        this.Offset35.Value = this.IsPe64 ? 230 : 366;
        this.Offset36.Value = this.IsPe64 ? 362 : 354;
        this.Offset02.storedValue = this.IsPe64 ? 4 : 8;
        this.Offset03.storedValue = this.IsPe64 ? 8 : 12;
        this.Offset01.storedValue = this.IsPe64 ? 12 : 16;
        this.Offset22.storedValue = this.IsPe64 ? 16 : 24;
        this.Offset07.storedValue = this.IsPe64 ? 17 : 25;
        this.Offset12.storedValue = this.IsPe64 ? 44 : 68;
        this.Offset04.storedValue = this.IsPe64 ? 56 : 88;
        this.Offset05.storedValue = this.IsPe64 ? 60 : 96;
        this.Offset06.storedValue = this.IsPe64 ? 64 : 104;
        this.Offset13.storedValue = this.IsPe64 ? 68 : 112;
        this.Offset14.storedValue = this.IsPe64 ? 72 : 120;
        this.Offset21.storedValue = this.IsPe64 ? 76 : 128;
        this.Offset20.storedValue = this.IsPe64 ? 84 : 136;
        this.Offset08.storedValue = this.IsPe64 ? 88 : 144;
        this.Offset11.storedValue = this.IsPe64 ? 89 : 145;
        this.Offset09.storedValue = this.IsPe64 ? 90 : 146;
        this.Offset25.storedValue = this.IsPe64 ? 96 : 152;
        this.Offset24.storedValue = this.IsPe64 ? 108 : 176;
        this.Offset27.storedValue = this.IsPe64 ? 120 : 200;
        this.Offset28.storedValue = this.IsPe64 ? 124 : 208;
        this.Offset19.storedValue = this.IsPe64 ? 128 : 216;
        this.Offset31.storedValue = this.IsPe64 ? 140 : 240;
        this.Offset30.storedValue = this.IsPe64 ? 152 : 264;
        this.Offset32.storedValue = this.IsPe64 ? 168 : 288;
        this.Offset29.storedValue = this.IsPe64 ? 176 : 296;
        this.Offset33.storedValue = this.IsPe64 ? 196 : 332;
        this.Offset34.storedValue = this.IsPe64 ? 200 : 336;
        // This stored value ignores IsPe64 and is 358 on both builds, while the player value is
        // 362 or 354.
        this.Offset36.storedValue = 358;
        this.Offset15.storedValue = this.IsPe64 ? 228 : 356;
        this.Offset16.storedValue = this.IsPe64 ? 229 : 357;
        this.Offset17.storedValue = this.IsPe64 ? 230 : 358;
        this.Offset18.storedValue = this.IsPe64 ? 231 : 359;
        this.Offset35.storedValue = this.IsPe64 ? 234 : 362;
    }
}

internal sealed class ScheduleState : ImageLayoutBase {

    internal SizedValue<DateTime> StartTime = (SizedValue<DateTime>)0;

    internal SizedValue<DateTime> EndTime = (SizedValue<DateTime>)0;

    internal SizedValue<byte> FlagOne = (SizedValue<byte>)0;

    internal SizedValue<byte> FlagTwo = (SizedValue<byte>)0;

    internal SizedValue<byte> FlagThree = (SizedValue<byte>)0;

    internal SizedValue<byte> FlagFour = (SizedValue<byte>)0;

    /// <summary>
    /// The constructor replaces the field initializers with offsets that are the same for both
    /// builds. FlagFour (24) sits before FlagThree (32).
    /// </summary>
    public ScheduleState(bool isPe64) : base(isPe64) {
        this.StartTime = (SizedValue<DateTime>)8;
        this.EndTime = (SizedValue<DateTime>)12;
        this.FlagOne = (SizedValue<byte>)16;
        this.FlagTwo = (SizedValue<byte>)20;
        this.FlagFour = (SizedValue<byte>)24;
        this.FlagThree = (SizedValue<byte>)32;
    }
}

internal sealed class PanelLayoutA : ImageLayoutBase {

    internal int anchorX;

    internal int anchorY;

    internal int columnWidth;

    internal int rowHeight;

    internal int columnGap;

    internal int rowGap;

    public PanelLayoutA(bool isPe64) : base(isPe64) {
    }

    internal void ApplyPrimaryLayout() {
        this.anchorX = this.IsPe64 ? 4 : 8;
        this.anchorY = this.IsPe64 ? 8 : 16;
        this.columnWidth = this.IsPe64 ? 20 : 36;
        this.rowHeight = this.IsPe64 ? 22 : 38;
        this.columnGap = this.IsPe64 ? 28 : 44;
        this.rowGap = this.IsPe64 ? 32 : 48;
    }

    /// <summary>
    /// This differs from ApplyPrimaryLayout only in the last four fields, each 4 bytes larger on
    /// 64-bit and 8 larger on 32-bit. For example, columnWidth goes from 20 to 24 and from 36 to
    /// 44. In both layouts rowHeight is columnWidth + 2.
    /// </summary>
    internal void ApplyAlternateLayout() {
        this.anchorX = this.IsPe64 ? 4 : 8;
        this.anchorY = this.IsPe64 ? 8 : 16;
        this.columnWidth = this.IsPe64 ? 24 : 44;
        this.rowHeight = this.IsPe64 ? 26 : 46;
        this.columnGap = this.IsPe64 ? 32 : 52;
        this.rowGap = this.IsPe64 ? 36 : 56;
    }
}

internal sealed class PanelLayoutB : ImageLayoutBase {

    internal int baseOffset;

    internal int labelWidth;

    internal int labelOffset;

    internal int footerOffset;

    public PanelLayoutB(bool isPe64) : base(isPe64) {
    }

    internal void ApplyLayoutA() {
        this.baseOffset = this.IsPe64 ? 112 : 160;
        this.labelOffset = this.IsPe64 ? 120 : 176;
        this.labelWidth = this.IsPe64 ? 142 : 198;
        this.footerOffset = this.IsPe64 ? 152 : 208;
    }

    /// <summary>
    /// This is identical to ApplyLayoutA except for the 32-bit labelWidth, which is 194 here
    /// instead of 198. The 64-bit values match.
    /// </summary>
    internal void ApplyLayoutB() {
        this.baseOffset = this.IsPe64 ? 112 : 160;
        this.labelOffset = this.IsPe64 ? 120 : 176;
        this.labelWidth = this.IsPe64 ? 142 : 194;
        this.footerOffset = this.IsPe64 ? 152 : 208;
    }
}
