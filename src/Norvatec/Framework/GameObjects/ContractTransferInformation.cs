/*
 * Splits one combined ContractTransferStatus value into a transfer part and a loan part, and
 * merges the two parts back. GetPlayerTransfStatus tests flags in a fixed precedence order, so the
 * first matching transfer flag wins. SetPlayerTransfStatus starts from LoanNone and ORs in the
 * flag for each recognised part. A Transfer or Loan value that none of the branches match adds
 * nothing to the result.
 */
namespace Norvatec.Framework.GameObjects
{
    internal class ContractTransferInformation
    {
        /// <summary>
        /// Starts as TransNone, so a raw value that matches no transfer flag still yields that
        /// state. Loan has no initializer and starts at the enum's zero value.
        /// </summary>
        public ContractTransferStatus Transfer = ContractTransferStatus.TransNone;
        public ContractTransferStatus Loan;

        public static ContractTransferInformation GetPlayerTransfStatus(ContractTransferStatus transferStatusRawValue)
        {
            ContractTransferInformation result = new ContractTransferInformation();

            // Get Transfer Status 
            if (transferStatusRawValue.HasFlag(ContractTransferStatus.TransNone))
            {
                result.Transfer = ContractTransferStatus.TransNone;
            }
            else if (transferStatusRawValue.HasFlag(ContractTransferStatus.TransListed))
            {
                result.Transfer = ContractTransferStatus.TransListed;
            }
            else if (transferStatusRawValue.HasFlag(ContractTransferStatus.TransByRequ))
            {
                result.Transfer = ContractTransferStatus.TransByRequ;
            }
            else if (transferStatusRawValue.HasFlag(ContractTransferStatus.TransNotForSale))
            {
                result.Transfer = ContractTransferStatus.TransNotForSale;
            }

            // Get Loan Candidate Status 
            if (transferStatusRawValue.HasFlag(ContractTransferStatus.LoanNone)) {
                result.Loan = ContractTransferStatus.LoanNone;
            }
            if (transferStatusRawValue.HasFlag(ContractTransferStatus.Loan))
            {
                result.Loan = ContractTransferStatus.Loan;
            }
            else if (transferStatusRawValue.HasFlag(ContractTransferStatus.LoanNotFor))
            {
                result.Loan = ContractTransferStatus.LoanNotFor;
            }

            return result;
        }

        public static ContractTransferStatus SetPlayerTransfStatus(ContractTransferInformation trans)
        {
            // Seeding the result with LoanNone means that flag's bits are present in every output,
            // whatever trans.Loan holds.
            ContractTransferStatus result = ContractTransferStatus.LoanNone;

            if (trans.Transfer == ContractTransferStatus.TransNone)
            {
                result |= ContractTransferStatus.TransNone;
            }
            else if (trans.Transfer == ContractTransferStatus.TransListed)
            {
                result |= ContractTransferStatus.TransListed;
            }
            else if (trans.Transfer == ContractTransferStatus.TransByRequ)
            {
                result |= ContractTransferStatus.TransByRequ;
            }
            else if (trans.Transfer == ContractTransferStatus.TransNotForSale)
            {
                result |= ContractTransferStatus.TransNotForSale;
            }

            // Like the reading side, this check stands apart from the Loan/LoanNotFor chain that
            // follows it.
            if (trans.Loan == ContractTransferStatus.LoanNone) {
                result |= ContractTransferStatus.LoanNone;
            }
            if (trans.Loan == ContractTransferStatus.Loan)
            {
                result |= ContractTransferStatus.Loan;
            }
            else if (trans.Loan == ContractTransferStatus.LoanNotFor)
            {
                result |= ContractTransferStatus.LoanNotFor;
            }

            return result;
        }

        public override string ToString()
        {
            // Produces the form "Transfer / Loan" using the enum names, for example "TransListed /
            // Loan".
            return Transfer.ToString() + " / " + Loan.ToString();
        }
    }
}
