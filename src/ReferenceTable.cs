/*
 * Holds twenty-three indexed addresses, each exposed through a plain get/set property, and turns
 * any one of them into a list of loaded game objects through goh. A null address never reaches
 * goh: both load helpers return an empty result instead, so callers can iterate without a null
 * check. IsReservedId compares an id against six values in the shared dataBundle and never treats
 * zero as reserved. Release runs gst and then gss. A nested serializable singleton supplies
 * validity predicates for clubs, teams, staff and players, along with shared static filter
 * delegates.
 */
using System;
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

internal partial class ReferenceTable : ClubDataLoader, IGameRuleChecker
{
    /// <summary>
    /// Backing store for FirstHandle, and the same holds for each handle field below. It is null
    /// until set, and passing a null handle to the load helpers gives an empty result.
    /// </summary>
    private IndexedAddress firstHandle;
    private IndexedAddress secondHandle;
    private IndexedAddress thirdHandle;
    private IndexedAddress fourthHandle;
    private IndexedAddress fifthHandle;
    private IndexedAddress sixthHandle;
    private IndexedAddress seventhHandle;
    private IndexedAddress eighthHandle;
    private IndexedAddress ninthHandle;
    private IndexedAddress tenthHandle;
    private IndexedAddress eleventhHandle;
    private IndexedAddress twelfthHandle;
    private IndexedAddress thirteenthHandle;
    private IndexedAddress fourteenthHandle;
    private IndexedAddress fifteenthHandle;
    private IndexedAddress sixteenthHandle;
    private IndexedAddress seventeenthHandle;
    private IndexedAddress eighteenthHandle;
    private IndexedAddress nineteenthHandle;
    private IndexedAddress twentiethHandle;
    private IndexedAddress twentyFirstHandle;
    private IndexedAddress twentySecondHandle;
    private IndexedAddress twentyThirdHandle;

    internal IndexedAddress FirstHandle
    {
        get
        {
            return this.firstHandle;
        }
        set
        {
            this.firstHandle = value;
        }
    }

    internal IndexedAddress SecondHandle
    {
        get
        {
            return this.secondHandle;
        }
        set
        {
            this.secondHandle = value;
        }
    }

    internal IndexedAddress ThirdHandle
    {
        get
        {
            return this.thirdHandle;
        }
        set
        {
            this.thirdHandle = value;
        }
    }

    internal IndexedAddress FourthHandle
    {
        get
        {
            return this.fourthHandle;
        }
        set
        {
            this.fourthHandle = value;
        }
    }

    internal IndexedAddress FifthHandle
    {
        get
        {
            return this.fifthHandle;
        }
        set
        {
            this.fifthHandle = value;
        }
    }

    internal IndexedAddress SixthHandle
    {
        get
        {
            return this.sixthHandle;
        }
        set
        {
            this.sixthHandle = value;
        }
    }

    internal IndexedAddress SeventhHandle
    {
        get
        {
            return this.seventhHandle;
        }
        set
        {
            this.seventhHandle = value;
        }
    }

    internal IndexedAddress EighthHandle
    {
        get
        {
            return this.eighthHandle;
        }
        set
        {
            this.eighthHandle = value;
        }
    }

    internal IndexedAddress NinthHandle
    {
        get
        {
            return this.ninthHandle;
        }
        set
        {
            this.ninthHandle = value;
        }
    }

    internal IndexedAddress TenthHandle
    {
        get
        {
            return this.tenthHandle;
        }
        set
        {
            this.tenthHandle = value;
        }
    }

    internal IndexedAddress EleventhHandle
    {
        get
        {
            return this.eleventhHandle;
        }
        set
        {
            this.eleventhHandle = value;
        }
    }

    internal IndexedAddress TwelfthHandle
    {
        get
        {
            return this.twelfthHandle;
        }
        set
        {
            this.twelfthHandle = value;
        }
    }

    internal IndexedAddress ThirteenthHandle
    {
        get
        {
            return this.thirteenthHandle;
        }
        set
        {
            this.thirteenthHandle = value;
        }
    }

    internal IndexedAddress FourteenthHandle
    {
        get
        {
            return this.fourteenthHandle;
        }
        set
        {
            this.fourteenthHandle = value;
        }
    }

    internal IndexedAddress FifteenthHandle
    {
        get
        {
            return this.fifteenthHandle;
        }
        set
        {
            this.fifteenthHandle = value;
        }
    }

    internal IndexedAddress SixteenthHandle
    {
        get
        {
            return this.sixteenthHandle;
        }
        set
        {
            this.sixteenthHandle = value;
        }
    }

    internal IndexedAddress SeventeenthHandle
    {
        get
        {
            return this.seventeenthHandle;
        }
        set
        {
            this.seventeenthHandle = value;
        }
    }

    internal IndexedAddress EighteenthHandle
    {
        get
        {
            return this.eighteenthHandle;
        }
        set
        {
            this.eighteenthHandle = value;
        }
    }

    internal IndexedAddress NineteenthHandle
    {
        get
        {
            return this.nineteenthHandle;
        }
        set
        {
            this.nineteenthHandle = value;
        }
    }

    internal IndexedAddress TwentiethHandle
    {
        get
        {
            return this.twentiethHandle;
        }
        set
        {
            this.twentiethHandle = value;
        }
    }

    internal IndexedAddress TwentyFirstHandle
    {
        get
        {
            return this.twentyFirstHandle;
        }
        set
        {
            this.twentyFirstHandle = value;
        }
    }

    internal IndexedAddress TwentySecondHandle
    {
        get
        {
            return this.twentySecondHandle;
        }
        set
        {
            this.twentySecondHandle = value;
        }
    }

    internal IndexedAddress TwentyThirdHandle
    {
        get
        {
            return this.twentyThirdHandle;
        }
        set
        {
            this.twentyThirdHandle = value;
        }
    }

    /// <summary>
    /// The constructor sets no handles, so every handle stays null and both load helpers return
    /// empty results until a setter assigns one.
    /// </summary>
    internal ReferenceTable()
    {
    }

    /// <summary>
    /// Overrides Release without calling base.Release, so only gst and gss run, in that order.
    /// </summary>
    public override void Release()
    {
        this.gst();
        this.gss();
    }

    private bool IsReservedId(int id)
    {
        // Zero is tested first, so an id of zero is never reported as reserved, even when one of
        // the six bib values is also zero.
        if (id == 0)
        {
            return false;
        }
        // A match on any one of the six values makes the id reserved. For example, id 42 with mnp
        // equal to 42 returns true, while id 42 with none of them equal to 42 falls through to
        // false.
        if (dataBundle.bib.mnk == id || dataBundle.bib.mno == id || dataBundle.bib.mnp == id || dataBundle.bib.mnn == id || dataBundle.bib.mnl == id || dataBundle.bib.mnm == id)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// A non-null handle's ResolvedIndexAddress is wrapped as a nullable Address and handed to goh,
    /// and goh's list is returned. A null handle gets a new empty List instead, so each such call
    /// returns its own separate list.
    /// </summary>
    private List<T0> LoadObjects<T0>(IndexedAddress reference) where T0 : BaseObject
    {
        if (reference != null)
        {
            return this.goh<T0>(new Address?(reference.ResolvedIndexAddress));
        }
        return new List<T0>();
    }

    /// <summary>
    /// Follows the same pattern as LoadObjects, but uses the goh overload that takes an extra 0
    /// argument and returns an ObjectMemoryList. A null handle gets an EmptyMemoryList instead.
    /// </summary>
    private ObjectMemoryList<T0> LoadObjectList<T0>(IndexedAddress reference) where T0 : BaseObject
    {
        if (reference != null)
        {
            return this.goh<T0>(new Address?(reference.ResolvedIndexAddress), 0);
        }
        return new EmptyMemoryList<T0>();
    }

    /// <summary>
    /// Its instance methods can be bound as delegates. Instance is the single object that holds
    /// them, and it is created once with the class.
    /// </summary>
    [Serializable]
    private sealed class PredicateHolder
    {
        public PredicateHolder()
        {
        }

        /// <summary>
        /// Each IsActive overload only forwards to the object's own IsValid, so it adds no rule of
        /// its own. The argument must not be null, or the call throws a NullReferenceException.
        /// </summary>
        internal bool IsActive(Club club)
        {
            return club.IsValid();
        }

        internal bool IsActive(Team team)
        {
            return team.IsValid();
        }

        internal bool IsActive(Staff staff)
        {
            return staff.IsValid();
        }

        internal bool IsActive(Player player)
        {
            return player.IsValid();
        }

        public static readonly ReferenceTable.PredicateHolder Instance = new ReferenceTable.PredicateHolder();

        /// <summary>
        /// The filter delegates are static, so each one is shared across all ReferenceTable
        /// instances. Each is null until it is assigned, and invoking it before then throws.
        /// </summary>
        public static Func<Club, bool> ClubFilter;

        public static Func<Team, bool> TeamFilter;

        public static Func<Staff, bool> StaffFilter;

        public static Func<Player, bool> PlayerFilter;
    }
}
