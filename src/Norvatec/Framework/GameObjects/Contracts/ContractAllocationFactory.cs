/*
 * Sets up two optional memory managers, one for normal contracts and one for loan contracts, from
 * structure addresses in the offset data, and routes allocate and release calls to them. A manager
 * is kept only if its address is a valid pointer and the class size it reports equals the expected
 * size from the offset structure. Otherwise its field stays null, and every public method then
 * logs an error and returns false or null. Callers therefore have to check results instead of
 * assuming an allocation or release happened.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Contracts;

internal class ContractAllocationFactory
{
    /// <summary>
    /// Null when the address was not a valid pointer or the size check in the constructor failed.
    /// </summary>
    private readonly ContractsMemoryManager<Contract>? _normalContractFactory;
    private readonly ContractsMemoryManager<LoanContract>? _loanContractFactory;
    
    public ContractAllocationFactory(GameContext gameContext)
    {
        // Needs GameData to be loaded, because reading OffsetStructure through a null GameData
        // throws here.
        var normalContractAddress = (Address)gameContext.ProcessHandler.GameData!.OffsetStructure.ContractStructUsedDuringTransfersAndReleases;
        var loanContractAddress = (Address)gameContext.ProcessHandler.GameData.OffsetStructure.ContractStructUsedDuringRetirements;
        
        this._normalContractFactory =
            normalContractAddress.IsValidPointer()
                ? new(normalContractAddress, gameContext)
                : null;
        
        this._loanContractFactory =
            loanContractAddress.IsValidPointer()
                ? new(loanContractAddress, gameContext)
                : null;

        if (this._normalContractFactory is not null)
        {
            var size = this._normalContractFactory.ClassSize;
            var baseClassSize = gameContext.ProcessHandler.GameData.OffsetStructure.BasicContract.NormalContractClass;
            // A size mismatch means the memory at that address does not have the expected layout,
            // so the manager is discarded and nothing is allocated or released through it.
            if (size != baseClassSize)
            {
                // The error is logged only when verification is bypassed, but the manager is
                // dropped in both cases.
                if (gameContext.ProcessHandler.GameData.IsVerificationBypassed)
                {
                    Logger.Error("Failed to start contract manager, size mismatch");
                }
                
                this._normalContractFactory = null;
            }
        }

        // The same check is made for the loan manager against ContractLoan.Class, with logging
        // gated on IsLoanVerificationBypassed instead.
        if (this._loanContractFactory is not null && this._loanContractFactory.ClassSize != gameContext.ProcessHandler.GameData.OffsetStructure.ContractLoan.Class)
        {
            if (gameContext.ProcessHandler.GameData.IsLoanVerificationBypassed)
            {
                Logger.Error("Failed to start loan contract manager, size mismatch");
            }
            
            this._loanContractFactory = null;
        }
    }

    /// <summary>
    /// The missing manager is checked before the null argument, so a null contract with no manager
    /// still logs an error. Both cases return false without touching memory.
    /// </summary>
    public bool ReleaseLoanContract(LoanContract contractToRelease)
    {
        if (this._loanContractFactory is null)
        {
            Logger.Error("Cannot release loan contract, factory is null");
            return false;
        }
        
        if (contractToRelease is null)
        {
            return false;
        }
        
        return this._loanContractFactory.ReleaseContract(contractToRelease);
    }

    /// <summary>
    /// Follows the same order as the loan release, using the normal-contract manager.
    /// </summary>
    public bool ReleaseContract(Contract contractToRelease)
    {
        if (this._normalContractFactory is null)
        {
            Logger.Error("Cannot release contract, factory is null");
            return false;
        }
        
        if (contractToRelease is null)
        {
            return false;
        }
        
        return this._normalContractFactory.ReleaseContract(contractToRelease);
    }

    /// <summary>
    /// Logs an error and returns null when no loan manager exists; otherwise it returns whatever
    /// the manager builds from objectToClone.
    /// </summary>
    public LoanContract? AllocateLoanContract(LoanContract objectToClone)
    {
        if (this._loanContractFactory is null)
        {
            Logger.Error("Cannot allocate a new loan contract, factory is null");
            return null;
        }

        return this._loanContractFactory.AllocateNewContract(objectToClone);
    }

    public Contract? AllocateContract(Contract objectToClone)
    {
        if (this._normalContractFactory is null)
        {
            Logger.Error("Cannot allocate a new contract, factory is null");
            return null;
        }
        
        return this._normalContractFactory.AllocateNewContract(objectToClone);
    }
}
