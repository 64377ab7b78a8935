/*
 * Wraps one person record in the game's memory image, reading and writing each field directly
 * through Context.Status at RecordAddress plus an offset that the schema's PersonFields resolves
 * for this person. Most properties keep no local copy, so every get re-reads memory and every set
 * writes at once. The exceptions are the three name strings and the row number, which are cached
 * in fields after their first non-empty or non-sentinel read. Pointer fields such as names,
 * nation, city, contract and information are read as addresses and wrapped in new view objects
 * like PersonName, Nation or FullContract on each access. Derived values such as SearchableNames,
 * Nationalities and RetireDate are built by combining these views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Norvatec.Framework.IO;
using Norvatec.Framework;
using Newtonsoft.Json;
namespace Norvatec.Framework.GameObjects
{
	internal partial class Person : BaseObject
	{
		/// <summary>
		/// Passes the address to the base and also keeps it in RecordAddress, the origin that every
		/// field offset in this class is added to.
		/// </summary>
		public Person(Address address, IGameEntity context) : base(address, context)
		{
			RecordAddress = address;
		}

		/// <summary>
		/// Reads the int32 stored at offset zero of the record itself.
		/// </summary>
		public override int ReadStoredValue() => Context.Status.ReadInt32(RecordAddress);

		/// <summary>
		/// Treats that same int32 as an address and subtracts the layout's base address to get a
		/// position relative to the image start; for example, a stored 0x1400 with a base of 0x1000
		/// gives 0x400.
		/// </summary>
		public override Address GetRelativeAddress() => (Address)Context.Status.ReadInt32(RecordAddress) - Context.Status.Layout.BaseAddress;

		public override int ID
		{
			get
			{
				// Hands the id field's address to LoadCachedId on the base rather than reading it
				// here.
				return this.LoadCachedId(this.RecordAddress + base.Schema.PersonFields.Id.Resolve(this));
			}
		}

		public int ID2
		{
			get
			{
				// Reads the int32 four bytes after the id field, so it moves with the id offset
				// and has no schema entry of its own.
				return Context.Status.ReadInt32(this.RecordAddress + base.Schema.PersonFields.Id.Resolve(this) + 4);
			}
		}

		public int PlayerSID
		{
			get
			{
				return this.Context.Status.ReadInt32(this.RecordAddress + base.Schema.PersonFields.PlayerSid.Resolve(this));
			}
		}

		internal PersonName FirstNameStructure
		{
			get
			{
				// Builds a fresh PersonName view over whatever address the record holds now, so a
				// changed FirstNameAddress shows on the next call.
				return new PersonName(this.FirstNameAddress, this.Context);
			}
		}

		internal PersonName LastNameStructure
		{
			get
			{
				return new PersonName(this.LastNameAddress, this.Context);
			}
		}

		internal PersonName CommonNameStructure
		{
			get
			{
				return new PersonName(this.CommonNameAddress, this.Context);
			}
		}

		/// <summary>
		/// Holds a pointer to a name record, not the text; writing it repoints the person to
		/// another name record and leaves the old record's bytes as they were.
		/// </summary>
		[ReadOnly(true)]
		[ShowInGUI(false)]
		[JsonIgnore]
		public Address FirstNameAddress
		{
			get
			{
				return Context.Status.ReadAddress(this.RecordAddress + base.Schema.PersonFields.FirstName.Resolve(this));
			}
			set
			{
				Context.Status.WriteAddress(value, this.RecordAddress + base.Schema.PersonFields.FirstName.Resolve(this));
			}
		}

		[ReadOnly(true)]
		[ShowInGUI(false)]
		[JsonIgnore]
		public Address LastNameAddress
		{
			get
			{
				return Context.Status.ReadAddress(this.RecordAddress + base.Schema.PersonFields.LastName.Resolve(this));
			}
			set
			{
				Context.Status.WriteAddress(value, this.RecordAddress + base.Schema.PersonFields.LastName.Resolve(this));
			}
		}

		[ReadOnly(true)]
		[ShowInGUI(false)]
		[JsonIgnore]
		public Address CommonNameAddress
		{
			get
			{
				return Context.Status.ReadAddress(this.RecordAddress + base.Schema.PersonFields.CommonName.Resolve(this));
			}
			set
			{
				Context.Status.WriteAddress(value, this.RecordAddress + base.Schema.PersonFields.CommonName.Resolve(this));
			}
		}

		public string FirstName
		{
			get
			{
				// The cache is refilled whenever it is null or empty, so an empty name reads
				// memory on every call. Once a non-empty name is cached, later changes to the name
				// record are not seen here.
				if (string.IsNullOrEmpty(this.firstName))
				{
					this.firstName = this.FirstNameStructure.Name;
				}
				return this.firstName;
			}
		}

		/// <summary>
		/// Allocates a new string in the image and stores its address at target; null or empty text
		/// leaves the existing pointer unchanged.
		/// </summary>
		private void WriteStringPointer(Address target, string text)
		{
			string a = text;
			if (a != null && text.Length > 0)
			{
				Address a2 = this.Context.Status.AllocateString(text);
				this.Context.Status.WriteAddress(a2, target);
			}
		}

		public string LastName
		{
			get
			{
				if (string.IsNullOrEmpty(this.lastName))
				{
					this.lastName = this.LastNameStructure.Name;
				}
				return this.lastName;
			}
		}

		public string CommonName
		{
			get
			{
				if (string.IsNullOrEmpty(this.commonName))
				{
					this.commonName = this.CommonNameStructure.Name;
				}
				return this.commonName;
			}
		}

		[JsonIgnore]
		public string SearchableNames
		{
			get
			{
				// Built once from the three cached names, joined by single spaces and then passed
				// through RemoveDiacritics; for example, first "Ana", last "Silva" and an empty
				// common name give "Ana Silva " with a trailing space.
				if (string.IsNullOrEmpty(this.searchNamesCache))
				{
					this.searchNamesCache = string.Concat(new[]
					{
						this.FirstName,
						" ",
						this.LastName,
						" ",
						this.CommonName
					});
					this.searchNamesCache = StringExtensions2.RemoveDiacritics(this.searchNamesCache);
				}
				return this.searchNamesCache;
			}
		}

		public PersonSex Sex
		{
			get
			{
				// A set Female bit in the flags byte means Female; a clear bit means Male.
				if (!this.PersonFlags.HasFlag(PersonFlags.Female))
				{
					return PersonSex.Male;
				}
				return PersonSex.Female;
			}
			set
			{
				// Rewrites the whole flags byte, but clears or sets only the Female bit, so the
				// other flags keep their values.
				if (value == PersonSex.Male)
				{
					this.PersonFlags &= ~PersonFlags.Female;
					return;
				}
				this.PersonFlags |= PersonFlags.Female;
			}
		}

		[JsonIgnore]
		internal PersonFlags PersonFlags
		{
			get
			{
				return (PersonFlags)this.Context.Status.ReadByte(this.RecordAddress + base.Schema.PersonFields.Flags.Resolve(this));
			}
			set
			{
				// The flags are stored in a single byte, so the cast keeps only the low 8 bits of
				// the flag value.
				byte b = (byte)value;
				this.Context.Status.WriteByte(b, this.RecordAddress + base.Schema.PersonFields.Flags.Resolve(this));
			}
		}

		public Ethnicity Ethnicity
		{
			get
			{
				return (Ethnicity)this.Context.Status.ReadByte(this.RecordAddress + base.Schema.PersonFields.Ethnicity.Resolve(this));
			}
			set
			{
				this.Context.Status.WriteByte((byte)value, this.RecordAddress + base.Schema.PersonFields.Ethnicity.Resolve(this));
			}
		}

		public byte SkinColour
		{
			get
			{
				return this.Context.Status.ReadByte(this.RecordAddress + base.Schema.PersonFields.SkinColour.Resolve(this));
			}
			set
			{
				this.Context.Status.WriteByte(value, this.RecordAddress + base.Schema.PersonFields.SkinColour.Resolve(this));
			}
		}

		public HairColour HairColour
		{
			get
			{
				return (HairColour)this.Context.Status.ReadByte(this.RecordAddress + base.Schema.PersonFields.HairColour.Resolve(this));
			}
			set
			{
				this.Context.Status.WriteByte((byte)value, this.RecordAddress + base.Schema.PersonFields.HairColour.Resolve(this));
			}
		}

		public HairLength HairLength
		{
			get
			{
				return (HairLength)this.Context.Status.ReadByte(this.RecordAddress + base.Schema.PersonFields.HairLength.Resolve(this));
			}
			set
			{
				this.Context.Status.WriteByte((byte)value, this.RecordAddress + base.Schema.PersonFields.HairLength.Resolve(this));
			}
		}

		public DateTime Born
		{
			get
			{
				return this.Context.Status.ReadDateTime(this.RecordAddress + base.Schema.PersonFields.DateOfBirth.Resolve(this), true, null);
			}
			set
			{
				this.Context.Status.WriteDateTime(value, this.RecordAddress + base.Schema.PersonFields.DateOfBirth.Resolve(this));
			}
		}

		[JsonIgnore]
		public City CityOfBirth
		{
			get
			{
				Address a = Context.Status.ReadAddress(this.RecordAddress + base.Schema.PersonFields.CityOfBirth.Resolve(this));
				// A zero or negative pointer means no city and gives null.
				if (a > (Address)0)
				{
					return new City(a, this.Context);
				}
				return null;
			}
			set
			{
				// The value must be non-null, because its Address is written as the new pointer.
				this.Context.Status.WriteAddress(value.Address, this.RecordAddress + base.Schema.PersonFields.CityOfBirth.Resolve(this));
			}
		}

		[ReadOnly(true)]
		[ShowInGUI(false)]
		[JsonIgnore]
		protected Address NationAddress
		{
			get
			{
				return Context.Status.ReadAddress(this.RecordAddress + base.Schema.PersonFields.Nation.Resolve(this));
			}
			set
			{
				this.Context.Status.WriteAddress(value, this.RecordAddress + base.Schema.PersonFields.Nation.Resolve(this));
			}
		}

		public Nation Nation
		{
			get
			{
				// A zero pointer gives null; otherwise a new Nation view is built on each call.
				if (this.NationAddress != (Address)0)
				{
					return new Nation(this.NationAddress, this.Context);
				}
				return null;
			}
			set
			{
				// A null value is ignored, so this setter cannot clear the nation pointer.
				if (value != null)
				{
					this.NationAddress = value.Address;
				}
			}
		}

		public bool IsRegen
		{
			get
			{
				return this.HasPersistentFlag();
			}
		}

		public byte IntCaps
		{
			get
			{
				return this.Context.Status.ReadByte(this.RecordAddress + base.Schema.PersonFields.InternationalCaps.Resolve(this));
			}
			set
			{
				this.Context.Status.WriteByte(value, this.RecordAddress + base.Schema.PersonFields.InternationalCaps.Resolve(this));
			}
		}

		public byte IntGoals
		{
			get
			{
				return this.Context.Status.ReadByte(this.RecordAddress + base.Schema.PersonFields.InternationalGoals.Resolve(this));
			}
			set
			{
				this.Context.Status.WriteByte(value, this.RecordAddress + base.Schema.PersonFields.InternationalGoals.Resolve(this));
			}
		}

		public byte U21Caps
		{
			get
			{
				return this.Context.Status.ReadByte(this.RecordAddress + base.Schema.PersonFields.U21Caps.Resolve(this));
			}
			set
			{
				this.Context.Status.WriteByte(value, this.RecordAddress + base.Schema.PersonFields.U21Caps.Resolve(this));
			}
		}

		public byte U21Goals
		{
			get
			{
				return this.Context.Status.ReadByte(this.RecordAddress + base.Schema.PersonFields.U21Goals.Resolve(this));
			}
			set
			{
				this.Context.Status.WriteByte(value, this.RecordAddress + base.Schema.PersonFields.U21Goals.Resolve(this));
			}
		}

		[JsonIgnore]
		public ObjectMemoryList<LanguageSpoken> Languages
		{
			get
			{
				// Builds a list view that starts inside the record at the languages offset, with
				// entries LanguageFields.EntrySize bytes apart.
				return new ObjectMemoryList<LanguageSpoken>(this.RecordAddress + base.Schema.PersonFields.Languages.Resolve(this), base.Schema.LanguageFields.EntrySize, this.Context);
			}
		}

		public bool IsUnhappy
		{
			get
			{
				// A missing contract counts as not unhappy. Contract is rebuilt on each access, so
				// this reads the contract pointer twice.
				return this.Contract != null && this.Contract.NumberOfCurrentUnhappinessMotives > 0;
			}
		}

		public bool IsRetiring
		{
			get
			{
				// A resolved offset of zero is taken to mean the field is absent from this layout,
				// so the getter returns false and the setter writes nothing. Only a stored byte of
				// exactly 1 reads as true.
				return 0 != base.Schema.PersonFields.Retiring.Resolve(this) && this.Context.Status.ReadByte(this.RecordAddress + base.Schema.PersonFields.Retiring.Resolve(this)) == 1;
			}
			set
			{
				if (0 == base.Schema.PersonFields.Retiring.Resolve(this))
				{
					return;
				}
				byte b = (byte)0;
				if (value)
				{
					b = (byte)1;
				}
				this.Context.Status.WriteByte(b, this.RecordAddress + base.Schema.PersonFields.Retiring.Resolve(this));
			}
		}

		public int ItemRowNumber
		{
			get
			{
				int num = this.itemRowNumber;
				// A value of -1 marks "not yet read". The value is taken from the PlayerSid field
				// and then kept for the object's life.
				if (num == -1)
				{
					this.itemRowNumber = this.Context.Status.ReadInt32(this.RecordAddress + base.Schema.PersonFields.PlayerSid.Resolve(this));
				}
				return this.itemRowNumber;
			}
		}

		[ShowInGUI(false)]
		public Retire RetireDate
		{
			get
			{
				List<Retire> list = this.Context.Retirements;
				if (list != null)
				{
					Retire retire;
					// Returns the first retirement whose PlayerSID equals ItemRowNumber, but only
					// when its year is 1900 or later. No match, an earlier year, or a null list
					// all give null.
					if ((retire = this.Context.Retirements.Find(new Predicate<Retire>(this.MatchesRetire))) != null && retire.Date.Year >= 1900)
					{
						return retire;
					}
				}
				return null;
			}
		}

		internal PersonInformation Information
		{
			get
			{
				return new PersonInformation(this.InformationAddress, this.Context);
			}
		}

		protected Address InformationAddress
		{
			get
			{
				return Context.Status.ReadAddress(this.RecordAddress + base.Schema.PersonFields.Information.Resolve(this));
			}
		}
		public CoachingQualificationsEnum CoachingQualifications
		{
			get
			{
				return (CoachingQualificationsEnum)this.Context.Status.ReadByte(this.RecordAddress + base.Schema.PersonFields.CoachingQualifications.Resolve(this));
			}
			set
			{
				this.Context.Status.WriteByte((byte)value, this.RecordAddress + base.Schema.PersonFields.CoachingQualifications.Resolve(this));
			}
		}

		[ShowInGUI(false)]
		public PersonalityAttributes PersonalityAttributes
		{
			get
			{
				// Personality data is embedded in the record rather than pointed to, so the view
				// starts at RecordAddress plus the offset instead of at a read address.
				return new PersonalityAttributes(this.RecordAddress + base.Schema.PersonFields.Personality.Resolve(this), this.Context);
			}
		}

		[ShowInGUI(false)]
		[JsonIgnore]
		public bool HasContract
		{
			get
			{
				// True only when the contract pointer is positive and the resulting contract does
				// not report IsNull.
				return this.Contract != null && !this.Contract.IsNull;
			}
		}

		[JsonIgnore]
		[ShowInGUI(false)]
		public Address ContractAddress
		{
			get
			{
				return Context.Status.ReadAddress(this.RecordAddress + base.Schema.PersonFields.Contract.Resolve(this));
			}
			set
			{
				this.Context.Status.WriteAddress(value, this.RecordAddress + base.Schema.PersonFields.Contract.Resolve(this));
			}
		}

		public Contract Contract
		{
			get
			{
				Address a = this.ContractAddress;
				// Only a positive pointer yields a contract; zero or negative gives null.
				if (a > (Address)0)
				{
					// A person's main contract is a full contract record, read as the newer class
					// so that callers asking for it as a FullContract get it.
					return new Norvatec.Framework.GameObjects.Contracts.FullContract(a, (GameContext)this.Context);
				}
				return null;
			}
		}

		public OtherContracts OtherContracts
		{
			get
			{
				// Wraps whatever pointer is stored, zero included, with no null check; the setter
				// needs a non-null value.
				return new OtherContracts(Context.Status.ReadAddress(this.RecordAddress + base.Schema.PersonFields.OtherContracts.Resolve(this)), this.Context);
			}
			set
			{
				this.Context.Status.WriteAddress(value.Address, this.RecordAddress + base.Schema.PersonFields.OtherContracts.Resolve(this));
			}
		}

		public virtual List<Contract> Contracts
		{
			get
			{
				// Holds at most the main contract. The property is virtual, so derived classes can
				// return more.
				List<Contract> list = new List<Contract>();
				if (this.ContractAddress > (Address)0)
				{
					list.Add(this.Contract);
				}
				return list;
			}
		}

		public List<Nation> NationalitiesList
		{
			get
			{
				// Puts the primary nation first when its pointer is non-zero, then one Nation for
				// each OtherNationalityRelation in list order. When Relations is null (more than
				// 500 relations), only the primary nation can appear.
				List<Nation> list = new List<Nation>();
				if (this.NationAddress != (Address)0)
				{
					list.Add(new Nation(this.NationAddress, this.Context));
				}
				RelationList relations = this.Information.Relations;
				if (relations != null)
				{
					foreach (Relation relation in relations)
					{
						if (relation is OtherNationalityRelation)
						{
							list.Add(new Nation(relation.ObjectAddress, this.Context));
						}
					}
				}
				return list;
			}
		}

		public string Nationalities
		{
			get
			{
				List<Nation> nationalitiesList = this.NationalitiesList;
				// Joins the names with a comma and no space; for example, nations A and B give
				// "A,B", and an empty list gives an empty string.
				string text = "";
				int num = 0;
				using (List<Nation>.Enumerator enumerator = nationalitiesList.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						Nation nation = enumerator.Current;
						if (num == 0)
						{
							text += nation.Name;
						}
						else
						{
							text = text + "," + nation.Name;
						}
						int num2 = num;
						num = num2 + 1;
					}
				}
				return text;
			}
		}

		public short Freeze
		{
			get
			{
				// A single byte widened to short, so the value is 0 to 255.
				return this.Context.Status.ReadByte(this.RecordAddress + base.Schema.PersonFields.Freeze.Resolve(this));
			}
		}

		public override string ToString()
		{
			// Shows DisplayedName, and adds the club in parentheses when the contract has a club;
			// the format call reads Contract a second time.
			Contract contract = this.Contract;
			AbstractClub abstractClub;
			if (contract == null)
			{
				abstractClub = null;
			}
			else
			{
				abstractClub = contract.Club;
			}
			if (abstractClub != null)
			{
				return string.Format("{0} ({1})", this.DisplayedName, this.Contract.Club);
			}
			return this.DisplayedName;
		}

		protected const short UpperLimit = 500;

		protected const short LowerLimit = 0;

		protected const short UpperBound = 500;

		protected const short LowerBound = 0;
		protected const short DefaultStep = 1;
		protected const short MaxValue = 20000;

		/// <summary>
		/// The origin for every accessor. Reassigning it points all reads and writes at another
		/// record, while the cached names and row number stay from the old one.
		/// </summary>
		[NonSerialized]
		public Address RecordAddress;

		/// <summary>
		/// An empty string means the name is not yet cached; the getters treat null the same way.
		/// </summary>
		private string firstName = string.Empty;

		private string lastName = string.Empty;

		private string commonName = string.Empty;

		/// <summary>
		/// Sentinel for ItemRowNumber meaning the value has not been read yet.
		/// </summary>
		private int itemRowNumber = -1;

		/// <summary>
		/// Predicate used by RetireDate to match a retirement entry to this person by row number.
		/// </summary>
		private bool MatchesRetire(Retire retire)
		{
			return retire.PlayerSID == this.ItemRowNumber;
		}

		/// <summary>
		/// Compares a nation's ID with Target's ID; Target must be set before MatchesNationId is
		/// called.
		/// </summary>
		private sealed class NationIdMatcher
		{
			public Nation Target;

			internal bool MatchesNationId(Nation nation)
			{
				return nation.ID == this.Target.ID;
			}
		}
	}
}
