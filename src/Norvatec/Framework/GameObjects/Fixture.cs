/*
 * Wraps a fixture record at MemoryAddress and reads its teams, stadium, competition name, dates
 * and stage bytes through the process handler. The team getters build a new Team on every read,
 * while Competition and Date are cached after the first read. The Date setter clears its cache,
 * but nothing here clears the Competition cache. Setters ignore null, so a pointer field cannot be
 * cleared through them. UpdateStadiumIfItBelongedToChangedHomeTeam combines Stadium and team data
 * to move a fixture to a new home team's ground.
 */
using System;
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects;

internal class Fixture : BaseObject
{
    /// <summary>
    /// Cached date. It is null until the first read and again after each write.
    /// </summary>
    private DateTime? _date;
    /// <summary>
    /// Cached competition taken from FixtureName. It stays null, and is looked up again on each
    /// read, while FixtureName is null.
    /// </summary>
    private League? _league;
    
    public Fixture(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
        
    }
    
    public Team HomeTeam
    {
        // Each read makes a new Team over the stored pointer without validating it, so two reads
        // give distinct objects for the same address.
        get => new (this.GameContext.ProcessHandler.GetAddress(this.MemoryAddress + Offsets.Fixture.HomeTeam), this.GameContext);
        set
        {
            // A null team is ignored rather than written as a zero pointer.
            if (value is not null)
            {
                this.GameContext.ProcessHandler.WriteAddress(value.MemoryAddress, this.MemoryAddress + Offsets.Fixture.HomeTeam);
            }
        }
    }
    
    public Team AwayTeam
    {
        get => new (this.GameContext.ProcessHandler.GetAddress(this.MemoryAddress + Offsets.Fixture.AwayTeam), this.GameContext);
        set
        {
            if (value is not null)
            {
                this.GameContext.ProcessHandler.WriteAddress(value.MemoryAddress, this.MemoryAddress + Offsets.Fixture.AwayTeam);
            }
        }
    }

    public League? Competition
    {
        get
        {
            if (this._league is null)
            {
                this._league = this.FixtureName?.Competition;
            }

            return this._league;
        }
    }

    public FixtureName? FixtureName
    {
        get
        {
            var address = this.GameContext.ProcessHandler.GetAddress(this.MemoryAddress + Offsets.Fixture.FixtureName);
            // Returns null for an invalid pointer, which also leaves Competition null.
            return address.IsValidPointer() ? new FixtureName(address, this.GameContext) : null;
        }
    }
    
    public Stadium? Stadium
    {
        get
        {
            var address = this.GameContext.ProcessHandler.GetAddress(this.MemoryAddress + Offsets.Fixture.Stadium);
            return address.IsValidPointer() ? new Stadium(address, this.GameContext) : null;
        }
        set
        {
            if (value is not null)
            {
                this.GameContext.ProcessHandler.WriteAddress(value.MemoryAddress, this.MemoryAddress + Offsets.Fixture.Stadium);
            }
        }
    }
    
    public SubstitutionRulesType SubstitutionRules
    {

        get => (SubstitutionRulesType)this.GameContext.ProcessHandler.GetByte(this.MemoryAddress + Offsets.Fixture.SubstitutionRules);
        set => this.GameContext.ProcessHandler.WriteByte((byte)value, this.MemoryAddress + Offsets.Fixture.SubstitutionRules);
    }
    
    public DateTime MaxEndDate
    {
        get => this.GameContext.ProcessHandler.GetDateTime(this.MemoryAddress + Offsets.Fixture.MaxEndDate);
    }
    
    public DateTime Date
    {
        get
        {
            // Read once and reused. Changes made to this memory elsewhere are not seen until the
            // setter runs and clears the cache.
            if (this._date is null)
            {
                this._date = this.GameContext.ProcessHandler.GetDateTime(this.MemoryAddress + Offsets.Fixture.Date);
            }

            return this._date.Value;
        }
        set
        {
            // After the write, the cache is cleared so the next read returns what memory now holds
            // rather than the argument.
            this.GameContext.ProcessHandler.SetDateTime(value, this.MemoryAddress + Offsets.Fixture.Date, false);
            this._date = null;
        }
    }
    
    /// <summary>
    /// These three bytes come from fixed offsets rather than the Offsets table: stage at 0x38,
    /// group at 0x39, and round or match at 0x3A.
    /// </summary>
    public byte GroupIndex => this.GameContext.ProcessHandler.GetByte(this.MemoryAddress + 0x39);
    
    public byte RoundNumberOrMatchNumber => this.GameContext.ProcessHandler.GetByte(this.MemoryAddress + 0x3A);
    
    public byte StageIndex => this.GameContext.ProcessHandler.GetByte(this.MemoryAddress + 0x38);

    /**
     * Context: stadiums can be pre-assigned to fixtures as an attribute of a team. But it can also be manually assigned.
     *
     * At least in the World Cup 2022 / Juegos Centroamericanos, the pre-programmed stadiums are not for the first game of the week, and
     * affect subsequent weeks, even if they had new fixtures with different teams that would enjoy a pre-assignment of stadiums.       
     */
    internal Stadium? UpdateStadiumIfItBelongedToChangedHomeTeam(Team? previousHomeTeam, Team? newHomeTeam)
    {
        // The current stadium is returned unchanged if there is no previous home team, no stadium,
        // no stadium for the new team, or if the stadium is not previousHomeTeam.Stadium by ==.
        // Only in the remaining case is the fixture moved.
        var stadium = this.Stadium;
        if (previousHomeTeam is null || stadium is null)
        {
            return stadium;
        }
        
        var newTeamStadium = newHomeTeam?.Stadium;
        if (newTeamStadium is null)
        {
            return stadium;
        }
        else if (previousHomeTeam.Stadium == stadium)
        {
            // Written through the Stadium setter, so memory is updated before the new stadium is
            // returned.
            this.Stadium = newTeamStadium;
            return newTeamStadium;
        }
        
        return stadium;
    }
}
