/*
 * Presents a team's tactics as eight integer levels, and each setter raises a change through
 * RaiseAndSetIfChanged. LoadView gets per-player tactical values through
 * GetPlayersTacticalFamiliarityFromCurrentTeam, averages each one across players and divides by
 * 100. SaveViewChanges writes each level, times 100, back onto every player. A load followed by a
 * save therefore sets all players to the team average, rounded to a multiple of 100.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;
using System;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Teams
{
    partial class MatchPreparationViewModel : ViewModel, IGenericView, ISavableView
    {
        /// <summary>
        /// Each level is the stored player value divided by 100, so a stored value of 2000 shows as
        /// 20.
        /// </summary>
        private int formation;
        private int mentality;
        private int passingStyle;
        private int creativeFreedom;
        private int closingDown;
        private int marking;
        private int tempo;
        private int width;

        public Team CurrentTeam { get; set; }

        public int Formation { 
            get => this.formation; 
            set => RaiseAndSetIfChanged(ref this.formation, value); 
        }

        public int Mentality
        {
            get => this.mentality;
            set => RaiseAndSetIfChanged(ref this.mentality, value);
        }

        public int PassingStyle
        {
            get => this.passingStyle;
            set => RaiseAndSetIfChanged(ref this.passingStyle, value);
        }
        public int CreativeFreedom
        {
            get => this.creativeFreedom;
            set => RaiseAndSetIfChanged(ref this.creativeFreedom, value);
        }
        public int ClosingDown
        {
            get => this.closingDown;
            set => RaiseAndSetIfChanged(ref this.closingDown, value);
        }
        public int Marking
        {
            get => this.marking;
            set => RaiseAndSetIfChanged(ref this.marking, value);
        }
        public int Tempo
        {
            get => this.tempo;
            set => RaiseAndSetIfChanged(ref this.tempo, value);
        }
        public int Width
        {
            get => this.width;
            set => RaiseAndSetIfChanged(ref this.width, value);
        }

        public void LoadView()
        {
            // Without a team, the properties keep whatever values they already had.
            if (CurrentTeam == null)
                return;

            var players = GetPlayersTacticalFamiliarityFromCurrentTeam();

            // Average throws on an empty sequence, so with no players every level is reset to zero
            // instead.
            if (!players.Any())
            {
                Formation = 0;
                Mentality = 0;
                PassingStyle = 0;
                CreativeFreedom = 0;
                ClosingDown = 0;
                Marking = 0;
                Tempo = 0;
                Width = 0;
                return;
            }

            // Only players with a non-empty PositionRoleDuty count towards Formation, because the
            // inner Average would throw on an empty list.
            var tactics = players.Where((p) => { return p.PositionRoleDuty != null && p.PositionRoleDuty.Any(); });
            
            if (tactics != null && tactics.Any())
            {
                // Each player's role values are averaged first, then those averages are averaged:
                // players at 1500 and 2500 give 2000, which shows as 20. Convert.ToInt32 rounds
                // half to even, so 1250 gives 12.
                Formation = Convert.ToInt32(tactics.Average((p) => p.PositionRoleDuty.Average((role) => role.Value)) / 100);
            }
            else
            {
                Formation = 0;
            }

            // These use the same rounding, so an average of 1249 shows as 12.
            Mentality = Convert.ToInt32(players.Average((p) => p.Mentality) / 100);
            PassingStyle = Convert.ToInt32(players.Average((p) => p.PassingStyle) / 100);
            CreativeFreedom = Convert.ToInt32(players.Average((p) => p.CreativeFreedom) / 100);
            ClosingDown = Convert.ToInt32(players.Average((p) => p.ClosingDown) / 100);
            Marking = Convert.ToInt32(players.Average((p) => p.Marking) / 100);
            Tempo = Convert.ToInt32(players.Average((p) => p.Tempo) / 100);
            Width = Convert.ToInt32(players.Average((p) => p.Width) / 100);
        }
        public string SaveViewChanges()
        {
            var players = GetPlayersTacticalFamiliarityFromCurrentTeam();

            if (players.Any())
            {
                foreach (var player in players)
                {
                    var tactical = player.PositionRoleDuty;

                    if (tactical != null)
                    {
                        // Only entries above 1 and up to 10000 are overwritten, so entries at 0 or
                        // 1 keep their values.
                        var positionRoleDuty = tactical.Where((p) => p.Value > 1 && p.Value <= 10000);

                        if (positionRoleDuty != null)
                        {
                            foreach (var pr in positionRoleDuty)
                            {
                                // A Formation of 20 writes 2000 to every selected entry. Levels
                                // above 327 exceed the short range when multiplied by 100.
                                pr.Value = (short)(this.Formation * 100);
                            }
                        }
                    }

                    player.Mentality = (short)(this.Mentality * 100);
                    player.PassingStyle = (short)(this.PassingStyle * 100);
                    player.Marking = (short)(this.Marking * 100);
                    player.ClosingDown = (short)(this.ClosingDown * 100);
                    player.CreativeFreedom = (short)(this.CreativeFreedom * 100);
                    player.Tempo = (short)(this.Tempo * 100);
                    player.Width = (short)(this.Width * 100);
                }
            }

            // An empty string is returned on every path, including when there are no players.
            return string.Empty;
        }
    }
}
