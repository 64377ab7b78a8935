/*
 * Sets up the transfer offer factory. ListNames pairs six offer names with their offer classes for
 * the base factory, while Create turns any object with a valid vtable into an UnknownOffer and
 * returns null otherwise.
 */
using Norvatec.Framework.GameObjects.Transfers.Offers;
using Norvatec.Framework.IO;
using System;
using System.Collections.Generic;

namespace Norvatec.Framework.GameObjects.Factories
{
    internal class TransferOfferFactory : BaseObjectFactory<TransferOffer>
    {
        public TransferOfferFactory(GameContext gameContext)
            : base(gameContext, true, false)
        {
            mPlayerClausesDictionary = new Dictionary<Address, Type> { };
            ListNames = new List<KeyValuePair<string, Type>>
            {
                new KeyValuePair<string, Type>("FULL_TRANSFER_OFFER", typeof(FullTransferOffer)),
                new KeyValuePair<string, Type>("B_CLUB_MOVE_OFFER", typeof(BClubMoveOffer)),
                new KeyValuePair<string, Type>("LOAN_OFFER", typeof(LoanOffer)),
                new KeyValuePair<string, Type>("TRIAL_OFFER", typeof(TrialOffer)),
                new KeyValuePair<string, Type>("TRADE_OFFER", typeof(TradeOffer)),
                new KeyValuePair<string, Type>("ENQUIRY_OFFER", typeof(EnquiryOffer)),
            };
            mTypeIdDictionary = new Dictionary<int, Type> { };
            IgnoredNames = new HashSet<string> { };
        }

        protected override TransferOffer Create(Address objectAddress, Address itemVTable)
        {
            if (!itemVTable.IsValidPointer())
                return null;

            // No probing by class happens here: any valid vtable yields an UnknownOffer, whatever
            // kind of offer the object actually is.
            return new UnknownOffer(objectAddress, GameContext);
        }
    }
}
