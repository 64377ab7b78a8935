using System;
using Norvatec.Framework;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	[Serializable]
	internal partial class Official : BaseObject
	{
		/// <summary>
		/// In these name caches, string.Empty means not loaded. Setting a name address clears the
		/// matching cache, so the next read follows the new pointer.
		/// </summary>
		private string firstName = string.Empty;

		private string lastName = string.Empty;

		private string commonName = string.Empty;

		public string SearchableNames
		{
			get
			{
				// The cache is built from first, last and common name joined by single spaces,
				// then passed through RemoveDiacritics. It is rebuilt only while it is null or
				// empty.
				if (string.IsNullOrEmpty(searchNamesCache))
				{
					searchNamesCache = FirstName + " " + LastName + " " + CommonName;
					searchNamesCache = StringExtensions2.RemoveDiacritics(searchNamesCache);
				}
				return searchNamesCache;
			}
		}

		/// <summary>
		/// ID, ID2 and RowID are read relative to this inner address, not relative to Address.
		/// </summary>
		public virtual Address PersonMemoryAddress => Address + (int)FieldOffsets2.lrb.cvc;

		public virtual Address ManagerAddress => Address;

		public virtual Address FirstNameAddress
		{
			get
			{
				return Context.Status.dzm(Address + (int)FieldOffsets2.lrb.cvi);
			}
			set
			{
				Context.Status.eaq(value, Address + (int)FieldOffsets2.lrb.cvi);
				firstName = string.Empty;
			}
		}

		public virtual Address LastNameAddress
		{
			get
			{
				return Context.Status.dzm(Address + (int)FieldOffsets2.lrb.cvj);
			}
			set
			{
				Context.Status.eaq(value, Address + (int)FieldOffsets2.lrb.cvj);
				lastName = string.Empty;
			}
		}

		public virtual Address CommonNameAddress
		{
			get
			{
				return Context.Status.dzm(Address + (int)FieldOffsets2.lrb.cvk);
			}
			set
			{
				Context.Status.eaq(value, Address + (int)FieldOffsets2.lrb.cvk);
				commonName = string.Empty;
			}
		}

		public override int ID => Context.Status.dzl(PersonMemoryAddress + (int)FieldOffsets2.lrb.cvh);

		/// <summary>
		/// This is the int stored right after ID. If ID sits at offset cvh of the person block, ID2
		/// is at cvh + 4.
		/// </summary>
		public virtual int ID2 => Context.Status.dzl(PersonMemoryAddress + (int)FieldOffsets2.lrb.cvh + 4);

		/// <summary>
		/// Read 4 bytes past the start of the person block, with no offset table involved.
		/// </summary>
		public virtual uint RowID => Context.Status.dzp(PersonMemoryAddress + 4);

		public string DisplayedName
		{
			get
			{
				// A non-empty common name wins. Otherwise first and last name are joined with one
				// space, so "Ana" and "Silva" give "Ana Silva".
				if (!(CommonName == ""))
				{
					return CommonName;
				}
				return FirstName + " " + LastName;
			}
		}

		public string Name => DisplayedName;

		internal PersonName FirstNameStructure => new PersonName(FirstNameAddress, Context);

		internal PersonName LastNameStructure => new PersonName(LastNameAddress, Context);

		internal PersonName CommonNameStructure => new PersonName(CommonNameAddress, Context);

		public string FirstName
		{
			get
			{
				// An empty name counts as not loaded, so an official without this name reads
				// memory on every access.
				if (string.IsNullOrEmpty(firstName))
				{
					firstName = FirstNameStructure.Name;
				}
				return firstName;
			}
			set
			{
				// Written in place within the stored name's length (see PersonName.Name); the
				// cache is dropped so the next read shows what the game now holds.
				FirstNameStructure.Name = value;
				firstName = string.Empty;
			}
		}

		public string LastName
		{
			get
			{
				if (string.IsNullOrEmpty(lastName))
				{
					lastName = LastNameStructure.Name;
				}
				return lastName;
			}
			set
			{
				// Written in place within the stored name's length (see PersonName.Name); the
				// cache is dropped so the next read shows what the game now holds.
				LastNameStructure.Name = value;
				lastName = string.Empty;
			}
		}

		public string CommonName
		{
			get
			{
				if (string.IsNullOrEmpty(commonName))
				{
					commonName = CommonNameStructure.Name;
				}
				return commonName;
			}
			set
			{
				// Written in place within the stored name's length (see PersonName.Name); the
				// cache is dropped so the next read shows what the game now holds.
				CommonNameStructure.Name = value;
				commonName = string.Empty;
			}
		}

		public DateTime Born
		{
			get
			{
				return Context.Status.dzi(Address + (int)FieldOffsets2.lrb.cvn, isDateTime: true, null);
			}
			set
			{
				Context.Status.eak(value, Address + (int)FieldOffsets2.lrb.cvn);
			}
		}

		private Address NationAddress
		{
			get
			{
				return Context.Status.dzm(Address + (int)FieldOffsets2.lrb.cvm);
			}
			set
			{
				Context.Status.eaq(value, Address + (int)FieldOffsets2.lrb.cvm);
			}
		}

		public Nation Nation
		{
			get
			{
				return new Nation(NationAddress, Context);
			}
			set
			{
				// value must not be null, because its Address is read.
				NationAddress = value.Address;
			}
		}

		public override string ToString()
		{
			return DisplayedName;
		}

		public virtual int CA
		{
			get
			{
				return Context.Status.dzk(Address + (int)FieldOffsets2.lrb.cvf);
			}
			set
			{
				Context.Status.eal(value, Address + (int)FieldOffsets2.lrb.cvf);
			}
		}

		public virtual int PA
		{
			get
			{
				return Context.Status.dzk(Address + (int)FieldOffsets2.lrb.cvg);
			}
			set
			{
				Context.Status.eal(value, Address + (int)FieldOffsets2.lrb.cvg);
			}
		}

		public virtual short Reputation
		{
			get
			{
				return Context.Status.dzk(Address + (int)FieldOffsets2.lrb.cve);
			}
			set
			{
				Context.Status.eal(value, Address + (int)FieldOffsets2.lrb.cve);
			}
		}

		private Address CityOfBirthAddress
		{
			get
			{
				return Context.Status.dzm(Address + (int)FieldOffsets2.lrb.cvl);
			}
			set
			{
				Context.Status.eaq(value, Address + (int)FieldOffsets2.lrb.cvl);
			}
		}

		public City CityOfBirth
		{
			get
			{
				return new City(CityOfBirthAddress, Context);
			}
			set
			{
				// value must not be null, because its Address is read.
				CityOfBirthAddress = value.Address;
			}
		}

		public bool IsContinentalOfficial
		{
			get
			{
				// Only a stored 1 reads as true, and any other non-zero byte reads as false. The
				// setter writes only 1 or 0.
				return Context.Status.dzh(Address + (int)FieldOffsets2.lrb.cvx) == 1;
			}
			set
			{
				Context.Status.eai(value ? ((byte)1) : ((byte)0), Address + (int)FieldOffsets2.lrb.cvx);
			}
		}

		public bool IsEliteListOfficial
		{
			get
			{
				return Context.Status.dzh(Address + (int)FieldOffsets2.lrb.cvy) == 1;
			}
			set
			{
				Context.Status.eai(value ? ((byte)1) : ((byte)0), Address + (int)FieldOffsets2.lrb.cvy);
			}
		}

		public EuropeanCategoryType EuropeanCategory
		{
			get
			{
				// The byte is cast straight to EuropeanCategoryType with no range check. An
				// unlisted value gives an enum value with no named member.
				return (EuropeanCategoryType)Context.Status.dzh(Address + (int)FieldOffsets2.lrb.cvz);
			}
			set
			{
				Context.Status.eai((byte)value, Address + (int)FieldOffsets2.lrb.cvz);
			}
		}

		public sbyte AllowingFlow
		{
			get
			{
				return Context.Status.dzn(Address + (int)FieldOffsets2.lrb.cvo);
			}
			set
			{
				Context.Status.eay(value, Address + (int)FieldOffsets2.lrb.cvo);
			}
		}

		public sbyte Discipline
		{
			get
			{
				return Context.Status.dzn(Address + (int)FieldOffsets2.lrb.cvp);
			}
			set
			{
				Context.Status.eay(value, Address + (int)FieldOffsets2.lrb.cvp);
			}
		}

		public sbyte ImportantMatches
		{
			get
			{
				return Context.Status.dzn(Address + (int)FieldOffsets2.lrb.cvq);
			}
			set
			{
				Context.Status.eay(value, Address + (int)FieldOffsets2.lrb.cvq);
			}
		}

		public sbyte Pressure
		{
			get
			{
				return Context.Status.dzn(Address + (int)FieldOffsets2.lrb.cvr);
			}
			set
			{
				Context.Status.eay(value, Address + (int)FieldOffsets2.lrb.cvr);
			}
		}

		public sbyte Refereeing
		{
			get
			{
				return Context.Status.dzn(Address + (int)FieldOffsets2.lrb.cvs);
			}
			set
			{
				Context.Status.eay(value, Address + (int)FieldOffsets2.lrb.cvs);
			}
		}

		public sbyte RunningLine
		{
			get
			{
				return Context.Status.dzn(Address + (int)FieldOffsets2.lrb.cvt);
			}
			set
			{
				Context.Status.eay(value, Address + (int)FieldOffsets2.lrb.cvt);
			}
		}

		public sbyte TimeKeeping
		{
			get
			{
				return Context.Status.dzn(Address + (int)FieldOffsets2.lrb.cvu);
			}
			set
			{
				Context.Status.eay(value, Address + (int)FieldOffsets2.lrb.cvu);
			}
		}

		public byte NumberOfCompetitions
		{
			get
			{
				// Read through dzy with a width of 4, then narrowed to byte, which keeps only the
				// low 8 bits. A stored 300 reads as 44.
				return (byte)Context.Status.dzy(Address + (int)FieldOffsets2.lrb.cvv, 4);
			}
			set
			{
				Context.Status.dzx(Address + (int)FieldOffsets2.lrb.cvv, value);
			}
		}

		public Official(Address address, IGameEntity entity)
			: base(address, entity)
		{
		}
	}
}
