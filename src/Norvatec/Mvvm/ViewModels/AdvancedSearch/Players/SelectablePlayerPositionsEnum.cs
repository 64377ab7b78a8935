/*
 * Selectable positions: GK to TS are numbered 0 to 15, with BestPosition at -2 and None at -1
 * below them.
 */
namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Players
{
    internal enum SelectablePlayerPositionsEnum
    {
        BestPosition = -2,
        None = -1,
        GK = 0,
        SW = 1,
        DL = 2,
        DC = 3,
        DR = 4,
        WBL = 5,
        WBR = 6,
        DMC = 7,
        ML = 8,
        MC = 9,
        MR = 10,
        AML = 11,
        AMC = 12,
        AMR = 13,
        FS = 14,
        TS = 15
    }
}
