/*
 * Resolves contract objects to FullContract, BasicContract or LoanContract wrappers by class name,
 * with no lookup by size. An object whose name matches no entry becomes a plain BasicContract.
 */
using Norvatec.Framework.GameObjects.Contracts;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Factories;

// The newer loan contract (a FullContract), not the older one of the enclosing namespace.
using LoanContract = Norvatec.Framework.GameObjects.Contracts.LoanContract;

internal class ContractFactory : BaseObjectFactory<BasicContract>
{
    public ContractFactory(GameContext gameContext)
        : base(gameContext, mustHaveValidVtableAddress: true, mustHaveKnownVTableName: false)
    {
        vtableTypes = new Dictionary<Address, Type>();
        classNameTypes = new List<KeyValuePair<string, Type>>
        {
            new KeyValuePair<string, Type>("FULL_CONTRACT", typeof(FullContract)),
            new KeyValuePair<string, Type>("BASIC_CONTRACT", typeof(BasicContract)),
            new KeyValuePair<string, Type>("LOAN_CONTRACT", typeof(LoanContract))
        };
        objectSizeTypes = new Dictionary<int, Type>();
        ignoredClassNames = new HashSet<string>();
    }

    /// <summary>
    /// Every listed type is cast to BasicContract, so a BasicContract can stand for an object whose
    /// name matched nothing.
    /// </summary>
    protected override BasicContract? CreateFallbackInstance(Address objectAddress, Address itemVTable)
    {
        if (!itemVTable.IsValidPointer())
        {
            return null;
        }

        return new BasicContract(objectAddress, context);
    }
}
