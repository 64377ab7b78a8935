/*
 * Resolves loan and national-team contracts from two pointers stored at MemoryAddress plus sop.ryn
 * offsets, giving null when absent and writing Address.Zero when cleared.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Contracts;

internal class OtherContracts : BaseObject
{
    public virtual LoanContract Loan
    {
        get
        {
            // A new LoanContract wrapper is built on every read; an invalid pointer means no loan
            // and gives null.
            Address address = GameContext.sjf.gna(MemoryAddress + (int)sop.ryn.ffg);
            if (!address.IsValidPointer())
            {
                return null;
            }

            return new LoanContract(address, GameContext);
        }
        set
        {
            Address address = ((value == null) ? Address.Zero : value.MemoryAddress);
            // Clearing the loan releases the current contract first, while the pointer still
            // refers to it; a non-null value just replaces the pointer without releasing the old
            // contract.
            if (value == null)
            {
                GameContext.sjh.ReleaseLoanContract(Loan);
            }

            GameContext.sjf.gnu(address, MemoryAddress + (int)sop.ryn.ffg);
        }
    }

    public virtual BasicContract NationalTeam
    {
        get
        {
            Address address = GameContext.sjf.gna(MemoryAddress + (int)sop.ryn.ffh);
            return GameContext.sjm.GetInstance(address);
        }
        set
        {
            Address address = ((value == null) ? Address.Zero : value.MemoryAddress);
            GameContext.sjf.gnu(address, MemoryAddress + (int)sop.ryn.ffh);
        }
    }

    public OtherContracts(Address memoryAddress, uw gameContext)
        : base(memoryAddress, gameContext)
    {
    }

    public OtherContracts(Address memoryAddress, IGameEntity gameContext)
        : this(memoryAddress, (GameContext)gameContext)
    {
    }
}
