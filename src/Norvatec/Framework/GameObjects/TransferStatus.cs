
namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Pairs the stage a transfer moves from with the stage it moves to.
    /// </summary>
    internal class TransferStatus
    {
        public TransfStatus FromStage;
        public TransfStatus ToStage;

        /// <summary>
        /// Splits the contract's raw status byte into its transfer part (FromStage) and its loan
        /// part (ToStage). Both enums carry the same flag values, so the newer contracts' reading
        /// (ContractTransferInformation) serves.
        /// </summary>
        public static TransferStatus FromRawValue(int rawValue)
        {
            var information = ContractTransferInformation.GetPlayerTransfStatus((ContractTransferStatus)rawValue);
            return new TransferStatus { FromStage = (TransfStatus)information.Transfer, ToStage = (TransfStatus)information.Loan };
        }

        public static TransferStatus fud(int rawValue) => FromRawValue(rawValue);

        public override string ToString()
        {
            return FromStage.ToString() + " / " + ToStage.ToString();
        }
    }
}
