
namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Pairs the stage a transfer moves from with the stage it moves to.
    /// </summary>
    internal class TransferStatus
    {
        public TransfStatus FromStage;
        public TransfStatus ToStage;

        public override string ToString()
        {
            return FromStage.ToString() + " / " + ToStage.ToString();
        }
    }
}
