/*
 * Holds a player's ratings by general position, by exact position and by role and duty, and
 * recalculates them from the player's attributes. RefreshRates computes the general position
 * rates, the actual and potential ratings and RCA at once. It defers the per-position and
 * role/duty results to Lazy values built on first read. The per-position calculation consumes the
 * general rates, so it reads generalPositionRates only when first evaluated. RefreshRates must run
 * before any rating accessor, because the rate fields start unset.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Framework.Scout.Rates;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Framework.Scout;

using PositionRole = Norvatec.Framework.GameObjects.Enums.PositionRole;

internal class PlayerRating : IPlayerRating
{
    private readonly GameContext gameContext;
    private readonly PositionRateCalculator positionRateCalculator;
    private readonly PositionRoleDutyRateCalculator positionRoleDutyRateCalculator;

    private Lazy<List<PositionRoleAndDutiesRate>> positionRoleAndDutiesRates;
    private Lazy<Dictionary<PlayerPosition, PlayerPositionRate>> playerPositionRates;
    private Dictionary<PlayerGeneralPosition, GeneralPositionRate> generalPositionRates;

    /// <summary>
    /// Starts at DateTime.MinValue, so ShouldRefreshRates reports true until the first refresh.
    /// </summary>
    private DateTime lastRatingUpdate = new DateTime();

    /// <summary>
    /// Serialises concurrent RefreshRates calls so one caller at a time replaces the rate fields.
    /// </summary>
    private object lockObject = new object();

    public PlayerRating(GameContext gameContext)
    {
        this.gameContext = gameContext;
        this.positionRateCalculator = new PositionRateCalculator();
        this.positionRoleDutyRateCalculator = new PositionRoleDutyRateCalculator();
    }

    public double ActualRating { get; private set; }

    public double PotentialRating { get; private set; }

    public int RCA { get; private set; }

    public IEnumerable<GeneralPositionRate> GeneralPositionRatings
    {
        get { return generalPositionRates.Values; }
    }

    public IEnumerable<PlayerPositionRate> PlayerPositionRatings
    {
        get
        {
            var dict = playerPositionRates.Value;
            if (dict == null) return null;
            return dict.Values;
        }
    }

    public IReadOnlyList<PositionRoleAndDutiesRate> PositionRoleAndDutiesRatings
    {
        get { return positionRoleAndDutiesRates.Value; }
    }

    public bool ShouldRefreshRates()
    {
        // Example: last update on 1 March and game date 1 April gives 31 days and a refresh;
        // exactly 30 days does not.
        var days = this.gameContext.DateTime.Subtract(this.lastRatingUpdate);
        return days.TotalDays > 30;
    }

    public void RefreshRates(PlayerAttr player)
    {
        lock (lockObject)
        {
            this.positionRoleAndDutiesRates = new Lazy<List<PositionRoleAndDutiesRate>>(() =>
            {
                return this.positionRoleDutyRateCalculator.Calculate(new PlayerPositionCalculationInput(player));
            });

            // The closure reads this.generalPositionRates when first evaluated, not when created,
            // so it uses the general rates present at that moment, normally the ones assigned just
            // below.
            this.playerPositionRates = new Lazy<Dictionary<PlayerPosition, PlayerPositionRate>>(() =>
            {
                return this.positionRateCalculator.Calculate(
                    new PlayerPositionCalculationInput(player), this.generalPositionRates);
            });

            var input = new PlayerPositionCalculationInput(player);
            this.generalPositionRates = this.positionRateCalculator.Calculate(input);
            this.lastRatingUpdate = this.gameContext.DateTime;
            // Max throws InvalidOperationException if the calculator returns no general positions.
            this.ActualRating = this.generalPositionRates.Values.Max(x => x.CurrentRate);
            this.PotentialRating = this.generalPositionRates.Values.Max(x => x.PotentialRate);

            // The int cast truncates toward zero, so a calculated 12.9 becomes 12.
            this.RCA = (int)new RcaCalculator(Settings.BaseAttributesSettings<Settings.RcaSettings>.GetInstance()).Calculate(input);
        }
    }

    public PlayerPositionRate GetPlayerPositionRate(PlayerPosition position)
    {
        // A position missing from the dictionary yields a rate object with both values zero
        // instead of null.
        return this.playerPositionRates.Value.TryGetValue(position, out PlayerPositionRate rate) ? rate : new PlayerPositionRate(position, 0, 0);
    }

    public double GetRoleRate(PositionRole positionRole)
    {
        // Takes the best duty rate across all entries for the role; Max throws if no entry matches
        // or none has duties.
        return this.PositionRoleAndDutiesRatings
            .Where(x => x.Role == positionRole)
            .SelectMany(x => x.Duties)
            .Max(x => x.Rate);
    }
}
