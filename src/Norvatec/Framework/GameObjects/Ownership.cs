using System;
using Norvatec.Framework;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	internal class Ownership : BaseObject
	{
		/// <summary>
		/// Valid only when the club it points to is itself valid. The ownership fields are not
		/// checked further.
		/// </summary>
		internal override bool IsValid()
		{
			Club club = Club;
			if (club != null && club.IsValid())
			{
				return true;
			}
			return false;
		}

		public Address ClubAddress
		{
			get
			{
				return Context.Status.dzm(Address + FieldOffsets2.ltp.cwf);
			}
			set
			{
				Context.Status.eaq(value, Address + FieldOffsets2.ltp.cwf);
			}
		}

		public Club Club
		{
			get
			{
				return new Club(ClubAddress, Context);
			}
			set
			{
				// value must not be null, because its Address is read.
				ClubAddress = value.Address;
			}
		}

		public DateTime ElectionDate
		{
			get
			{
				return Context.Status.dzi(Address + FieldOffsets2.ltp.cwi, isDateTime: true, null);
			}
			set
			{
				Context.Status.eak(value, Address + FieldOffsets2.ltp.cwi);
			}
		}

		/// <summary>
		/// Promises are bit flags packed into one byte. Each Promise property below reads or flips
		/// a single flag through it.
		/// </summary>
		public PromiseType Promises
		{
			get
			{
				return (PromiseType)Context.Status.dzh(Address + FieldOffsets2.ltp.cwg);
			}
			set
			{
				Context.Status.eai((byte)value, Address + FieldOffsets2.ltp.cwg);
			}
		}

		public byte OwnershipType
		{
			get
			{
				return Context.Status.dzh(Address + FieldOffsets2.ltp.cwh);
			}
			set
			{
				Context.Status.eai(value, Address + FieldOffsets2.ltp.cwh);
			}
		}

		public byte MaxLengthOfTerm
		{
			get
			{
				return Context.Status.dzh(Address + FieldOffsets2.ltp.cwk);
			}
			set
			{
				Context.Status.eai(value, Address + FieldOffsets2.ltp.cwk);
			}
		}

		public byte MaxNumberOfTerms
		{
			get
			{
				return Context.Status.dzh(Address + FieldOffsets2.ltp.cwl);
			}
			set
			{
				Context.Status.eai(value, Address + FieldOffsets2.ltp.cwl);
			}
		}

		public byte CurrentNumberOfTerms
		{
			get
			{
				return Context.Status.dzh(Address + FieldOffsets2.ltp.cwm);
			}
			set
			{
				Context.Status.eai(value, Address + FieldOffsets2.ltp.cwm);
			}
		}

		public byte MinimumTurnout
		{
			get
			{
				return Context.Status.dzh(Address + FieldOffsets2.ltp.cwn);
			}
			set
			{
				Context.Status.eai(value, Address + FieldOffsets2.ltp.cwn);
			}
		}

		public byte MaximumTurnout
		{
			get
			{
				return Context.Status.dzh(Address + FieldOffsets2.ltp.cwo);
			}
			set
			{
				Context.Status.eai(value, Address + FieldOffsets2.ltp.cwo);
			}
		}

		public bool WillRemainFanOwned
		{
			get
			{
				// Only a stored 1 reads as true. The setter writes only 1 or 0.
				return Context.Status.dzh(Address + FieldOffsets2.ltp.cwp) == 1;
			}
			set
			{
				Context.Status.eai(value ? ((byte)1) : ((byte)0), Address + FieldOffsets2.ltp.cwp);
			}
		}

		public bool PromiseNewManager
		{
			get
			{
				return Promises.HasFlag(PromiseType.PromiseNewManager);
			}
			set
			{
				SetPromise(PromiseType.PromiseNewManager, value);
			}
		}

		public bool PromiseNewPlayers
		{
			get
			{
				return Promises.HasFlag(PromiseType.PromiseNewPlayers);
			}
			set
			{
				SetPromise(PromiseType.PromiseNewPlayers, value);
			}
		}

		public bool PromiseMoreMoney
		{
			get
			{
				return Promises.HasFlag(PromiseType.PromiseMoreMoney);
			}
			set
			{
				SetPromise(PromiseType.PromiseMoreMoney, value);
			}
		}

		public bool PromisePromotion
		{
			get
			{
				return Promises.HasFlag(PromiseType.PromisePromotion);
			}
			set
			{
				SetPromise(PromiseType.PromisePromotion, value);
			}
		}

		public bool PromiseNewStadium
		{
			get
			{
				return Promises.HasFlag(PromiseType.PromiseNewStadium);
			}
			set
			{
				SetPromise(PromiseType.PromiseNewStadium, value);
			}
		}

		/// <summary>
		/// Reads the whole byte, changes one flag and writes it back, so the other flags are kept.
		/// For example, with PromiseNewManager and PromiseNewStadium set, clearing
		/// PromiseNewStadium leaves only PromiseNewManager. Any change the game makes to this byte
		/// between the read and the write is overwritten.
		/// </summary>
		private void SetPromise(PromiseType promise, bool enabled)
		{
			if (enabled)
			{
				Promises |= promise;
			}
			else
			{
				Promises &= ~promise;
			}
		}

		public Ownership(Address address, IGameEntity entity)
			: base(address, entity)
		{
		}

		public override string ToString()
		{
			Club club = Club;
			// Club, date, promises and ownership type are read fresh from memory on each call.
			return string.Format("{0} | Election Date: {1} | Promises: {2} | OwnershipType: {3}", new object[] { club.Name, ElectionDate, Promises, OwnershipType });
		}
	}
}
