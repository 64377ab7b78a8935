/*
 * Supplies the default position role data for the scout settings as one static table that maps
 * each of ten general positions to the set of position roles allowed there. A collection
 * initializer builds the table once, when the class is first used. Every instance of the partial
 * class shares it, so any code that adds or removes entries changes the defaults seen everywhere.
 * No method is declared here; other parts of the class read the field. The PositionRole alias
 * below binds that name to the enum in GameObjects.Enums.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Enums;
using System.Collections.Generic;

namespace Norvatec.Framework.Scout.Settings.Defaults
{
    using PositionRole = Norvatec.Framework.GameObjects.Enums.PositionRole;
    internal partial class DefaultPositionRolesAndDutiesSettings
    {
        /// <summary>
        /// A role may belong to several positions. Trequartista is listed under Winger,
        /// AttackMidfielder and Forward, and AdvancedPlaymaker under CentralMidfielder, Winger and
        /// AttackMidfielder, so a reverse lookup from role to position can match more than one key.
        /// Only Fullback and WingBack include PositionRole.Unset:
        /// generalPositionToRolesMapper[PlayerGeneralPosition.WingBack].Contains(PositionRole.Unset)
        /// is true, while the same check for Defender is false. Using the indexer on a position
        /// with no key here throws KeyNotFoundException, whereas TryGetValue returns false. Each
        /// HashSet ignores duplicate adds, so a role appears at most once per position.
        /// </summary>
        private static Dictionary<PlayerGeneralPosition, HashSet<PositionRole>> generalPositionToRolesMapper =
            new Dictionary<PlayerGeneralPosition, HashSet<PositionRole>>
        {
            { PlayerGeneralPosition.Goalkeeper,
                new HashSet<PositionRole>
                {
                    PositionRole.Goalkeeper,
                    PositionRole.SweeperKeeper,
                }
            },
            { PlayerGeneralPosition.Fullback,
                new HashSet<PositionRole>
                {
                    PositionRole.Unset,
                    PositionRole.InvertedWingBack,
                    PositionRole.CompleteWingBack,
                    PositionRole.NoNonsenseFullBack,
                    PositionRole.WingBack,
                    PositionRole.FullBack,
                }
            },
            { PlayerGeneralPosition.Defender,
                new HashSet<PositionRole>
                {
                    PositionRole.WideCentreBack,
                    PositionRole.NoNonsenseCentreBack,
                    PositionRole.BallPlayingDefender,
                    PositionRole.Libero,
                    PositionRole.CentralDefender,
                }
            },
            { PlayerGeneralPosition.WingBack,
                new HashSet<PositionRole>
                {
                    PositionRole.Unset,
                    PositionRole.InvertedWingBack,
                    PositionRole.CompleteWingBack,
                    PositionRole.WingBack,
                }
            },
            { PlayerGeneralPosition.DefensiveMidfielder,
                new HashSet<PositionRole>
                {
                    PositionRole.SegundoVolante,
                    PositionRole.RoamingPlaymaker,
                    PositionRole.Regista,
                    PositionRole.HalfBack,
                    PositionRole.Anchor,
                    PositionRole.BallWinningMidfielder,
                    PositionRole.DeepLyingPlaymaker,
                    PositionRole.DefensiveMidfielder,
                }
            },
            { PlayerGeneralPosition.WideMidfielder,
                new HashSet<PositionRole>
                {
                    PositionRole.InvertedWinger,
                    PositionRole.WidePlaymaker,
                    PositionRole.DefensiveWinger,
                    PositionRole.Winger,
                    PositionRole.WideMidfielder,
                }
            },
            { PlayerGeneralPosition.CentralMidfielder,
                new HashSet<PositionRole>
                {
                    PositionRole.Carrilero,
                    PositionRole.Mezzala,
                    PositionRole.RoamingPlaymaker,
                    PositionRole.BallWinningMidfielder,
                    PositionRole.AdvancedPlaymaker,
                    PositionRole.BoxToBoxMidfielder,
                    PositionRole.DeepLyingPlaymaker,
                    PositionRole.CentralMidfielder,
                }
            },
            { PlayerGeneralPosition.Winger,
                new HashSet<PositionRole>
                {
                    PositionRole.InvertedWinger,
                    PositionRole.Raumdeuter,
                    PositionRole.WideTargetForward,
                    PositionRole.Trequartista,
                    PositionRole.InsideForward,
                    PositionRole.AdvancedPlaymaker,
                    PositionRole.Winger,
                }
            },
            { PlayerGeneralPosition.AttackMidfielder,
                new HashSet<PositionRole>
                {
                    PositionRole.ShadowStriker,
                    PositionRole.Enganche,
                    PositionRole.Trequartista,
                    PositionRole.AdvancedPlaymaker,
                    PositionRole.AttackingMidfielder,
                }
            },
            { PlayerGeneralPosition.Forward,
                new HashSet<PositionRole>
                {
                    PositionRole.FalseNine,
                    PositionRole.Trequartista,
                    PositionRole.PressingForward,
                    PositionRole.CompleteForward,
                    PositionRole.Poacher,
                    PositionRole.TargetForward,
                    PositionRole.AdvancedForward,
                    PositionRole.DeepLyingForward,
                }
            },
        };
    }
}
