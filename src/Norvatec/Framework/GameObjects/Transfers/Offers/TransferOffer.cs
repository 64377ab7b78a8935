/*
 * Wraps one transfer offer record in game memory, reading and writing its fields through
 * GameContext.Memory at fixed offsets from MemoryAddress. Buyer and seller pointers are resolved
 * by matching them against GameContext.TransferTeams, and the person is built through
 * GameContext.MakePerson. Subclasses only fix TransferType. IsValid checks the offer and person
 * pointers and the buyer team, and IsValidAndForSameTeam builds on IsValid to detect offers
 * between a club and its linked teams.
 */
namespace Norvatec.Framework.GameObjects.Transfers.Offers;

using Norvatec.Framework.IO;
using Static = StaticOffsets;

internal abstract class TransferOffer : BaseObject
{
    private static HashSet<TransferOfferStatus> ActiveTransferStatus = new()
    {
        TransferOfferStatus.OfferMade,
        TransferOfferStatus.NegotiatingOffer,
        TransferOfferStatus.OfferAcceptedBySeller,
        TransferOfferStatus.PlayerAcceptedContract,
        TransferOfferStatus.PlayerReadyToSign,
        TransferOfferStatus.Delayed,
        TransferOfferStatus.Confirmed,
    };

    /// <summary>
    /// Statuses for which IsToIgnore returns true; any status not listed here, including every
    /// member of ActiveTransferStatus, makes IsToIgnore return false.
    /// </summary>
    private static HashSet<TransferOfferStatus> TransferToIgnore = new()
    {
        TransferOfferStatus.Cancelled,
        TransferOfferStatus.Completed,
        TransferOfferStatus.OfferRejected,
        TransferOfferStatus.UnknownStatus2,
        TransferOfferStatus.UnknownStatus3,
    };

    /// <summary>
    /// Cache for TransferId, filled on the first read and cleared by the setter.
    /// </summary>
    private int? _transferId;

    private readonly TransferOfferType _transferOfferType;

    public TransferOffer(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    /// <summary>
    /// Reads the same offset as PersonMemoryAddress; IsValid uses it to check that the person
    /// pointer is valid.
    /// </summary>
    public Address PlayerPersonAddress => this.GameContext.Memory.ReadAddress(this.MemoryAddress +
                                                                               Static.Transfers.PlayerTransferOffer
                                                                                   .PersonToSignMemoryAddress);

    public int TransferId
    {
        get
        {
            // Memory is read only while the cache is empty, so a later change to this field made
            // outside the setter is not seen.
            this._transferId ??=
                this.GameContext.Memory.ReadInt32(this.MemoryAddress + Static.Transfers.PlayerTransferOffer.Identifier);

            return this._transferId.Value;
        }
        set
        {
            this.GameContext.Memory.Write(value, this.MemoryAddress + Static.Transfers.PlayerTransferOffer.Identifier);
            // Clearing the cache instead of storing value makes the next read come from memory.
            this._transferId = null;
        }
    }

    public Person Person
    {
        get
        {
            Address personAddress = this.PersonMemoryAddress;

            // The pointer is read afresh on every call, so each get builds a new object through
            // MakePerson.
            return this.GameContext.MakePerson(personAddress);
        }
        // Copies only the other person's pointer into this offer; the person record itself is not
        // changed.
        set => this.PersonMemoryAddress = value.PersonMemoryAddress;
    }

    internal Address PersonMemoryAddress
    {
        get => this.GameContext.Memory.ReadAddress(this.MemoryAddress +
                                                   Static.Transfers.PlayerTransferOffer.PersonToSignMemoryAddress);
        set => this.GameContext.Memory.Write(value, this.MemoryAddress +
                                                    Static.Transfers.PlayerTransferOffer.PersonToSignMemoryAddress);
    }

    public Team SellerTeam
    {
        get
        {
            Address address = this.GameContext.Memory.ReadAddress(this.MemoryAddress +
                                                                  Static.Transfers.TransferOffer.TeamSeller);

            // First throws InvalidOperationException when no transfer team has this address, for
            // example a zero pointer; ToList builds a new list on every call.
            return this.GameContext.TransferTeams.ToList().First(t => t.MemoryAddress == address);
        }
        set
        {
            // A null team is stored as Address.Zero.
            Address address = value != null ? value.MemoryAddress : Address.Zero;

            this.GameContext.Memory.Write(address, this.MemoryAddress + Static.Transfers.TransferOffer.TeamSeller);
        }
    }

    public Team BuyerTeam
    {
        get
        {
            Address address = this.GameContext.Memory.ReadAddress(this.MemoryAddress +
                                                                  Static.Transfers.TransferOffer.TeamBuyer);

            // Same lookup as SellerTeam: this throws when the buyer address matches no transfer
            // team.
            return this.GameContext.TransferTeams.ToList().First(t => t.MemoryAddress == address);
        }
        set
        {
            this.GameContext.Memory.Write(value.MemoryAddress,
                this.MemoryAddress + Static.Transfers.TransferOffer.TeamBuyer);

            // in real transfers the second one needs to be equal
            this.GameContext.Memory.Write(value.MemoryAddress,
                this.MemoryAddress + Static.Transfers.TransferOffer.TeamBuyerEqualsTeamSeller);
        }
    }

    // not every offer type has the TransferOfferType available
    public virtual TransferOfferType TransferType => this._transferOfferType;

    public long Value
    {
        // The stored price is an Int32 passed through GameContext.Sm.CalculateContractValue with
        // false. The setter sends its value through the same call before writing, so what lands in
        // memory is that call's result, not the raw value.
        get => GameContext.Sm.CalculateContractValue(
            this.GameContext.Memory.ReadInt32(this.MemoryAddress + Static.Transfers.TransferOffer.Value.Price), false);
        set => this.GameContext.Memory.Write(
            this.GameContext.Sm.CalculateContractValue(value, false),
            this.MemoryAddress + Static.Transfers.TransferOffer.Value.Price);
    }

    public TransferOfferStatus Status
    {
        // The state is a single byte cast to TransferOfferStatus, so a byte with no named member
        // still comes back as that number.
        get => (TransferOfferStatus)this.GameContext.Memory.ReadByte(this.MemoryAddress +
                                                                     Static.Transfers.TransferOffer.State);
        set => this.GameContext.Memory.WriteByte((byte)value, this.MemoryAddress +
                                                              Static.Transfers.TransferOffer.State);
    }

    public bool IsToIgnore()
    {
        return TransferToIgnore.Contains(this.Status);
    }

    public override string ToString()
    {
        // Every part reads memory; SellerTeam and BuyerTeam use First, so a team address that
        // matches no transfer team makes this throw.
        return $"{TransferId} - {Person.DisplayedName} From {SellerTeam} to {BuyerTeam} - Price: {Value} " +
               $"- Status: {Status} - Type: {TransferType}";
    }

    internal override bool IsValid()
    {
        // Returns early on a bad offer or person pointer, before any team lookup.
        if (!this.MemoryAddress.IsValidPointer() || !this.PlayerPersonAddress.IsValidPointer())
        {
            return false;
        }

        // An offer whose buyer address matches no transfer team is not valid.
        Address buyerAddress = this.GameContext.Memory.ReadAddress(this.MemoryAddress +
                                                                   Static.Transfers.TransferOffer.TeamBuyer);
        // FirstOrDefault is used here instead of the BuyerTeam getter, so an unmatched buyer makes
        // this return false rather than throw.
        Team buyerTeam = this.GameContext.TransferTeams.ToList().FirstOrDefault(t => t.MemoryAddress == buyerAddress);

        if (buyerTeam == null || !buyerTeam.IsValid())
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// True when the offer is valid and both teams belong to one club: either the two clubs share
    /// an Id, or one club's LinkedTeams holds the other team's address. If either team's Club is
    /// not a Club instance, the result is false.
    /// </summary>
    internal bool IsValidAndForSameTeam()
    {
        // ReSharper disable once ConvertIfStatementToReturnStatement
        if (!this.IsValid())
        {
            return false;
        }

        // IsValid has just matched the buyer, but the SellerTeam lookup can still throw if the
        // seller address matches no transfer team.
        var sellerTeam = this.SellerTeam;
        var buyerTeam = this.BuyerTeam;

        var clubSeller = buyerTeam.Club as Club;
        var clubBuyer = sellerTeam.Club as Club;

        // ReSharper disable once InvertIf
        if (clubSeller != null && clubBuyer != null)
        {
            // Example: if both teams belong to a club with Id 7, this returns true without
            // checking linked teams.
            if (clubSeller.Id == clubBuyer.Id)
            {
                return true;
            }

            // A null LinkedTeams counts as no linked teams rather than throwing.
            var teamsBuyer = clubSeller.LinkedTeams ?? Enumerable.Empty<Team>();
            var teamsSeller = clubBuyer.LinkedTeams ?? Enumerable.Empty<Team>();

            // The comparison is by memory address and covers both directions, so a match in either
            // club's linked teams is enough.
            if (teamsBuyer.Any(x => x.MemoryAddress == sellerTeam.MemoryAddress) ||
                teamsSeller.Any(x => x.MemoryAddress == buyerTeam.MemoryAddress))
            {
                return true;
            }
        }

        return false;
    }
}
