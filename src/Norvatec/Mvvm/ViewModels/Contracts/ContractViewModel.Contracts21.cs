namespace Norvatec.Mvvm.ViewModels.Contracts
{
    internal partial class ContractViewModel
    {
        /// <summary>The contracts list's tab header.</summary>
        public virtual string HeaderDescription => LanguageText.GetText("/MainWindow/Contracts/Contract/@Name");
    }
}
