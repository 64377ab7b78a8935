/*
 * Holds two contract managers, one for full contracts and one for loan contracts, and passes
 * allocation and release requests to them. Each manager is built only when its address in
 * gameContext.siz.saa is a valid pointer. It is dropped, with the reasons logged, when its IsValid
 * check fails. A call whose manager is missing logs an error and returns false or null instead of
 * throwing, so callers must check the result.
 */
using System;
using System.Linq;
using Norvatec.Framework.GameObjects.Contracts;
using Norvatec.Framework.GameObjects.Managers;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;

namespace Norvatec.Framework.GameObjects.Factories;

// The newer loan contract (a FullContract), not the older one of the enclosing namespace.
using LoanContract = Norvatec.Framework.GameObjects.Contracts.LoanContract;

internal class ContractAllocationFactory : IDisposable
{
    /// <summary>
    /// Null when the address was not a valid pointer or the manager failed its check; the same
    /// holds for the loan manager.
    /// </summary>
    private readonly ContractsMemoryManager<FullContract> fullContractManager;

    private readonly ContractsMemoryManager<LoanContract> loanContractManager;

    public ContractAllocationFactory(GameContext gameContext)
    {
        Address fullContractAddress = gameContext.siz.saa.dfz;
        Address loanContractAddress = gameContext.siz.saa.dga;
        var definitions = gameContext.siz.saa.dez;
        fullContractManager = (fullContractAddress.IsValidPointer() ? new ContractsMemoryManager<FullContract>(gameContext.siz.saa.dfz, gameContext, "FULL_CONTRACT", definitions.rwf.eqt) : null);
        loanContractManager = (loanContractAddress.IsValidPointer() ? new ContractsMemoryManager<LoanContract>(gameContext.siz.saa.dga, gameContext, "LOAN_CONTRACT", definitions.ryv.ezp) : null);
        (bool, System.Collections.Generic.List<string>)? contractManagerResult = fullContractManager?.IsValid();
        (bool, System.Collections.Generic.List<string>)? loanContractManagerResult = loanContractManager?.IsValid();
        // A manager that reports errors is set to null, so later calls take the logged null path.
        // A null result means the manager was never built, and then the check is skipped.
        if (contractManagerResult.HasValue && !contractManagerResult.Value.Item1)
        {
            string errorDescription = string.Join(", ", contractManagerResult.Value.Item2);
            FrameworkLog.GeneralLogger.Error("Failed to start contract manager: " + errorDescription);
            fullContractManager = null;
        }
        if (loanContractManagerResult.HasValue && !loanContractManagerResult.Value.Item1)
        {
            string errorDescription2 = string.Join(", ", loanContractManagerResult.Value.Item2);
            FrameworkLog.GeneralLogger.Error("Failed to start loan contract manager: " + errorDescription2);
            loanContractManager = null;
        }
    }

    public bool ReleaseLoanContract(LoanContract contractToRelease)
    {
        if (loanContractManager == null)
        {
            FrameworkLog.GeneralLogger.Error("Cannot release loan contract, factory is null");
            return false;
        }
        // A null contract returns false without logging, unlike a missing manager.
        if (contractToRelease == null)
        {
            return false;
        }

        return loanContractManager.ReleaseContract(contractToRelease);
    }

    public bool ReleaseContract(FullContract contractToRelease)
    {
        if (fullContractManager == null)
        {
            FrameworkLog.GeneralLogger.Error("Cannot release contract, factory is null");
            return false;
        }
        if (contractToRelease == null)
        {
            return false;
        }

        return fullContractManager.ReleaseContract(contractToRelease);
    }

    public LoanContract? AllocateLoanContract(LoanContract objectToClone)
    {
        if (loanContractManager == null)
        {
            FrameworkLog.GeneralLogger.Error("Cannot allocate a new loan contract, factory is null");
            return null;
        }

        // The clone source is passed on without a null check.
        return loanContractManager.AllocateNewContract(objectToClone);
    }

    public FullContract? AllocateContract(FullContract objectToClone)
    {
        if (fullContractManager == null)
        {
            FrameworkLog.GeneralLogger.Error("Cannot allocate a new contract, factory is null");
            return null;
        }

        return fullContractManager.AllocateNewContract(objectToClone);
    }

    public void Dispose()
    {
        // Only managers that were built are disposed.
        fullContractManager?.Dispose();
        loanContractManager?.Dispose();
    }
}
