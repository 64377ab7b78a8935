using Norvatec.Framework.GameObjects;

/// <summary>
/// Where the fields of the competition stage settings lie, relative to their memory address,
/// under the names the newer stage objects use. A settings record starts with its vtable, then
/// the competition and name pointers of CompetitionStagesSettingsOffsets (8 and 16); the fields
/// here follow in declaration order, each as wide as its reads and writes, without overlap.
/// </summary>
internal static class GameStructure
{
    internal static class StageSettings
    {
        internal static class Rounds
        {
            /// <summary>The header (three pointers) of the array of the stage's rounds.</summary>
            internal const int RoundList = 24;
        }

        internal static class PrizeMoney
        {
            /// <summary>A pointer to the prize money of each place, four 32-bit values.</summary>
            internal const int Values = 48;
            internal const int PerWin = 56;
            internal const int PerDraw = 60;
            internal const int PerDefeat = 64;
        }
    }
}
