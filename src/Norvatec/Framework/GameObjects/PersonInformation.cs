/*
 * A view over a person's information block at Address. It exposes the relations and
 * countries-lived-in lists as memory lists at fixed schema offsets, and has a static lookup that
 * maps listed integer codes to fixed values.
 */
using Norvatec.Framework.IO;
using Newtonsoft.Json;

namespace Norvatec.Framework.GameObjects
{
	internal partial class PersonInformation : BaseObject
	{
		public PersonInformation(Address address, IGameEntity context) : base(address, context)
		{
		}

		[JsonIgnore]
		public virtual RelationList Relations
		{
			get
			{
				// A RelationsTotal above 500 gives null instead of a list, and callers such as
				// Person.NationalitiesList check for that.
				if (this.RelationsTotal <= 500)
				{
					return new RelationList(this.Address + (int)this.Schema.PersonInformationFields.Relations, this.Schema.RelationFields.EntrySize, this.Context);
				}
				return null;
			}
		}

		[JsonIgnore]
		public virtual ObjectMemoryList<LivedInCountry> CountriesLivedIn
		{
			get
			{
				// Passes an entry size of 0, unlike Relations.
				return new ObjectMemoryList<LivedInCountry>(this.Address + (int)this.Schema.PersonInformationFields.CountriesLivedIn, 0, this.Context);
			}
		}

		internal static int MapCodeToValue(int code)
		{
			// Any code not listed returns -1.
			switch (code)
			{
			case 156:
				return -63;
			case 158:
				return -64;
			case 164:
				return -49;
			case 167:
				return -61;
			case 168:
				return -59;
			case 169:
				return -56;
			case 170:
				return -44;
			case 171:
				return -17;
			case 174:
				return -46;
			case 178:
				return -45;
			case 179:
				return -42;
			default:
				return -1;
			}
		}
	}
}
