using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Contracts;

namespace Norvatec.Mvvm.ViewModels.Contracts
{
    internal partial class PlayerContractViewModel
    {
        /// <summary>
        /// The contracts list's form: a full contract record, and whether it is the player's
        /// agreed future contract rather than the current one.
        /// </summary>
        public PlayerContractViewModel(Player player, FullContract contract, bool isFutureContract)
            : this(player, contract)
        {
            IsFutureContract = isFutureContract;
        }

        public bool IsFutureContract { get; }

        /// <summary>The contracts list's tab header.</summary>
        public override string HeaderDescription => IsFutureContract
            ? LanguageText.GetText("/MainWindow/Contracts/FutureContract/@Name")
            : base.HeaderDescription;
    }
}
