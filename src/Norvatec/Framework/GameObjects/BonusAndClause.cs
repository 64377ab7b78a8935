using System;
using System.Collections.Generic;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    ///     Class providing structure for objects of player bonuses and contract clauses.
    /// </summary>
    internal partial class BonusAndClause : BaseObject
    {
        /// <summary>
        ///     Constructor for a new bonus/clause object.
        /// </summary>
        /// <param name="address">Address location of bonus/clause within memory.</param>
        /// <param name="gameEntity">Database the bonus/clause belongs to.</param>
        public BonusAndClause(Address address, IGameEntity gameEntity) : base(address, gameEntity)
        {
        }

        /// <summary>
        ///     Amount value for bonus/clause.
        /// </summary>
        public long Amount
        {
            // The field holds a 32-bit integer in the game's own unit. The getter converts it to
            // the local currency and widens it to long, so callers only ever see local amounts.
            get => CurrencyConverter.ConvertToLocalAmount(Context.Status.ReadInt32(Address + FieldOffsets2.BonusAndClauseOffsets.bonusAndClauseAmount), false);
            // The setter runs the reverse conversion before writing, passing the same false flag
            // as the getter. Keep both flags matched when changing either, so a value read and
            // written back unchanged is converted the same way in both directions.
            set => Context.Status.WriteInt32(CurrencyConverter.ConvertToWageAmount(value, false), Address + FieldOffsets2.BonusAndClauseOffsets.bonusAndClauseAmount);
        }

        /// <summary>
        ///     Number variable value for bonus/clause.
        /// </summary>
        public short Number
        {
            // What this 16-bit value means depends on GetNumberType for the current Type: days,
            // games, goals, years or a percentage. Where the mapping gives None, the type has no
            // number kind.
            get => Context.Status.ReadInt16(Address + FieldOffsets2.BonusAndClauseOffsets.bonusAndClauseNumber);
            set => Context.Status.WriteInt16(value, Address + FieldOffsets2.BonusAndClauseOffsets.bonusAndClauseNumber);
        }

        /// <summary>
        ///     The BonusAndClause Type.
        /// </summary>
        public BonusAndClauseType Type
        {
            // The raw Int16 is cast without validation, so a value with no named member still
            // comes back as an enum value. For such a value GetAmountType and GetNumberType return
            // None, and IsClause reports it as a clause.
            get => (BonusAndClauseType) Context.Status.ReadInt16(Address + FieldOffsets2.BonusAndClauseOffsets.bonusAndClauseType);
            // Writing Type only changes the tag. Amount and Number keep their current values, so
            // set them to suit the new type's kinds.
            set => Context.Status.WriteInt16((short) value, Address + FieldOffsets2.BonusAndClauseOffsets.bonusAndClauseType);
        }

        /// <summary>
        ///     Boolean identifier to identify if bonus/clause is a clause (
        ///     <c>
        ///         <see langword="true" />
        ///     </c>
        ///     ), or a bonus (<c>
        /// <see langword="false" />
        /// </c>
        ///     ).
        /// </summary>
        public bool IsClause => NonClauseTypes.Contains(Type) == false;


        /// <summary>
        ///     Gets the amount type that accompanies a particular bonus/clause type.
        /// </summary>
        /// <param name="type">BonusAndClause type to identify amount type.</param>
        /// <returns>
        ///     <see cref="BonusAndClauseAmountType" /> result of amount type mapping.
        /// </returns>
        public static BonusAndClauseAmountType GetAmountType(BonusAndClauseType type)
        {
            // An unmapped type falls through to None instead of throwing. The indexer below is
            // only reached once the key is known to exist.
            if (AmountAndNumberTypes.ContainsKey(type))
            {
            }
            else
            {
                return BonusAndClauseAmountType.None;
            }

            // Item1 is the amount kind. PercentageOfWagesPaidByFormerClub is the only entry whose
            // amount kind is Percentage. The seven bonus types all map to Amount with no number
            // kind.
            return AmountAndNumberTypes[type].Item1;
        }

        /// <summary>
        ///     Gets the number type that accompanies a particular bonus/clause type.
        /// </summary>
        /// <param name="type">BonusAndClause type to identify number type.</param>
        /// <returns>
        ///     <see cref="BonusAndClauseNumberType" /> result of number type mapping.
        /// </returns>
        public static BonusAndClauseNumberType GetNumberType(BonusAndClauseType type)
        {
            // This uses the same lookup as GetAmountType: a missing key yields None, so a type
            // left out of the table can still be queried without throwing.
            if (AmountAndNumberTypes.ContainsKey(type))
            {
            }
            else
            {
                return BonusAndClauseNumberType.None;
            }

            // Item2 is the number kind. For example, MinimumFeeReleaseClause gives Days, and
            // SellOnFeeProfitPercentage gives Percentage alongside an Amount.
            return AmountAndNumberTypes[type].Item2;
        }


        /// <summary>
        ///     A dictionary that maps the specific <see cref="BonusAndClauseType" /> to their appropriate <see cref="BonusAndClauseAmountType" />
        ///     and <see cref="BonusAndClauseNumberType" />.
        /// </summary>
        private static Dictionary<BonusAndClauseType, Tuple<BonusAndClauseAmountType, BonusAndClauseNumberType>> AmountAndNumberTypes = new Dictionary<BonusAndClauseType, Tuple<BonusAndClauseAmountType, BonusAndClauseNumberType>>
        {
            {
                BonusAndClauseType.MinimumFeeReleaseClause, Tuple.Create(BonusAndClauseAmountType.Amount, BonusAndClauseNumberType.Days)
            },
            {
                BonusAndClauseType.RelegationReleaseClause, Tuple.Create(BonusAndClauseAmountType.Amount, BonusAndClauseNumberType.None)
            },
            {
                BonusAndClauseType.NonPromotionReleaseClause, Tuple.Create(BonusAndClauseAmountType.Amount, BonusAndClauseNumberType.None)
            },
            {
                BonusAndClauseType.YearlyWageRise, Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.Percentage)
            },
            {
                BonusAndClauseType.PromotionWageRise, Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.Percentage)
            },
            {
                BonusAndClauseType.RelegationWageDrop, Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.Percentage)
            },
            {
                BonusAndClauseType.NonPlayingJobOfferReleaseClause,
                Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.None)
            },
            {
                BonusAndClauseType.ReleaseAtAnyTimeClause,
                Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.None)
            },
            {
                BonusAndClauseType.SellOnFeePercentage, Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.Percentage)
            },
            {
                BonusAndClauseType.SellOnFeeProfitPercentage,
                Tuple.Create(BonusAndClauseAmountType.Amount, BonusAndClauseNumberType.Percentage)
            },
            {
                BonusAndClauseType.SeasonalLandmarkGoalBonus, Tuple.Create(BonusAndClauseAmountType.Amount, BonusAndClauseNumberType.Goals)
            },
            {
                BonusAndClauseType.OneYearExtensionAfterLeagueGames_FinalSeason,
                Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.Games)
            },
            {
                BonusAndClauseType.MatchHighestEarnerClause, Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.None)
            },
            {
                BonusAndClauseType.WageAfterReachingClubLeagueGames,
                Tuple.Create(BonusAndClauseAmountType.Amount, BonusAndClauseNumberType.Games)
            },
            {
                BonusAndClauseType.TopDivisionPromotionWageRise,
                Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.Percentage)
            },
            {
                BonusAndClauseType.TopDivisionRelegationWageDrop,
                Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.Percentage)
            },
            {
                BonusAndClauseType.MinimumFeeRelease_ForgeinClubs,
                Tuple.Create(BonusAndClauseAmountType.Amount, BonusAndClauseNumberType.Days)
            },
            {
                BonusAndClauseType.MinimumFeeRelease_HigherDivisionClubs,
                Tuple.Create(BonusAndClauseAmountType.Amount, BonusAndClauseNumberType.Days)
            },
            {
                BonusAndClauseType.MinimumFeeRelease_DomesticClubs,
                Tuple.Create(BonusAndClauseAmountType.Amount, BonusAndClauseNumberType.Days)
            },
            {
                BonusAndClauseType.WageAfterReachingIntApps, Tuple.Create(BonusAndClauseAmountType.Amount, BonusAndClauseNumberType.Games)
            },
            {
                BonusAndClauseType.PercentageOfWages_PaidBySponsor,
                Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.Percentage)
            },
            {
                BonusAndClauseType.PercentageOfGateReceiptsPaidToPlayer,
                Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.Percentage)
            },
            {
                BonusAndClauseType.OptionalContractExtensionByClub,
                Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.Years)
            },
            {
                BonusAndClauseType.WaiveClubCompensationForManagerialRole,
                Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.None)
            },
            {
                BonusAndClauseType.PercentageOfClubCompensationRequiredForManagerialRole,
                Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.Percentage)
            },
            {
                BonusAndClauseType.OneYearExtensionAfterLeagueGames_PromotedFinalSeason,
                Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.Games)
            },
            {
                BonusAndClauseType.OnyYearExtensionAfterLeagueGames_AvoidRelegationFinalSeason,
                Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.Games)
            },
            {
                BonusAndClauseType.MinimumFeeRelease_ClubsInChampionsCup,
                Tuple.Create(BonusAndClauseAmountType.Amount, BonusAndClauseNumberType.Days)
            },
            {
                BonusAndClauseType.MLSGuaranteedContract,
                Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.None)
            },
            {
                BonusAndClauseType.ContractExtensionAfterPromotion,
                Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.Years)
            },
            {
                BonusAndClauseType.InjuryReleaseClause, Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.None)
            },
            {
                BonusAndClauseType.MinimumFeeRelease_ClubsInContinentalCompetition,
                Tuple.Create(BonusAndClauseAmountType.Amount, BonusAndClauseNumberType.Days)
            },
            {
                BonusAndClauseType.AppearanceFee, Tuple.Create(BonusAndClauseAmountType.Amount, BonusAndClauseNumberType.None)
            },
            {
                BonusAndClauseType.GoalBonus, Tuple.Create(BonusAndClauseAmountType.Amount, BonusAndClauseNumberType.None)
            },
            {
                BonusAndClauseType.CleanSheetBonus, Tuple.Create(BonusAndClauseAmountType.Amount, BonusAndClauseNumberType.None)
            },
            {
                BonusAndClauseType.TeamOfTheYearBonus_Division,
                Tuple.Create(BonusAndClauseAmountType.Amount, BonusAndClauseNumberType.None)
            },
            {
                BonusAndClauseType.TopGoalscorerBonus_Division,
                Tuple.Create(BonusAndClauseAmountType.Amount, BonusAndClauseNumberType.None)
            },
            {
                BonusAndClauseType.InternationalCapBonus, Tuple.Create(BonusAndClauseAmountType.Amount, BonusAndClauseNumberType.None)
            },
            {
                BonusAndClauseType.UnusedSubstituteFee, Tuple.Create(BonusAndClauseAmountType.Amount, BonusAndClauseNumberType.None)
            },
            {
                BonusAndClauseType.WillLeaveAtEndOfContract, Tuple.Create(BonusAndClauseAmountType.None, BonusAndClauseNumberType.None)
            },
            {
                BonusAndClauseType.PercentageOfWagesPaidByFormerClub,
                Tuple.Create(BonusAndClauseAmountType.Percentage, BonusAndClauseNumberType.None)
            }
        };

        /// <summary>
        /// Only these seven types count as bonuses. IsClause treats every other value as a clause,
        /// including types absent from the mapping table. A new bonus type has to be listed here as
        /// well as in the table. The table is filled in a static initializer, so a duplicate key
        /// there throws when the class is first used.
        /// </summary>
        internal static List<BonusAndClauseType> NonClauseTypes = new List<BonusAndClauseType>
        {
            BonusAndClauseType.AppearanceFee,
            BonusAndClauseType.GoalBonus,
            BonusAndClauseType.CleanSheetBonus,
            BonusAndClauseType.TeamOfTheYearBonus_Division,
            BonusAndClauseType.TopGoalscorerBonus_Division,
            BonusAndClauseType.InternationalCapBonus,
            BonusAndClauseType.UnusedSubstituteFee
        };
    }
}
