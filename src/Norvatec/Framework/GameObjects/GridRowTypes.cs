namespace Norvatec.Framework.GameObjects
{
    // The row types of the grids that FmrteDataGrid keys to them (received contract offers, bids,
    // transfer lists and searches, received transfer offers, news, messages, staff lists). Their
    // screens are not in the sources and nothing reads these objects yet, so each type declares no
    // member: a grid keyed to one keeps only the columns its type has, none until one is added.

    public interface IContractOffer
    {
    }

    public interface ITransferOffer
    {
    }

    public interface IReceivedTransferOffer : ITransferOffer
    {
    }

    public interface IStaffMember
    {
    }

    public abstract class NewsItem
    {
    }

    public abstract class Message
    {
    }
}
