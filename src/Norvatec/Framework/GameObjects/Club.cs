/*
 * Reads and writes one club's fields directly in game memory through Context.Status, each at a
 * Schema.ClubField offset added to the club's Address, ClubDetailAddress or ClubDetail2Address.
 * Nothing is cached: every getter reads memory again, list properties wrap a new ObjectMemoryList
 * on each access, and setters write back at once. Where an offset is checked against -1 or 0, a
 * failing check skips the read and yields 0 or Address.Undefined. The staff comparison methods
 * pass both staff members' manager addresses to TryFindSlot on the matching staff list.
 */
namespace Norvatec.Framework.GameObjects
{
	using System;
	using System.Linq;
	using System.Collections.Generic;
	using Norvatec.Framework;
	using Norvatec.Framework.IO;
	using Norvatec.Framework.GameObjects.PlayerClauses;
	using PlayerClauseFactory = Norvatec.Framework.GameObjects.Factories.PlayerClauseFactory;

	using Newtonsoft.Json;

	internal class Club : AbstractClub
	{
		private bool _fixturesGenerated;

		public Club(Address address, IGameEntity runtime) : base(address, runtime)
		{
		}

		/// <summary>
		/// Checks run in a fixed order after base.IsValid: a club without a nation passes, a
		/// negative YearFounded fails, an invalid Nation passes only at nation address 0, and a
		/// founding year after the game clock's year fails. Because the nation check returns first,
		/// a club with nation address 0, an invalid Nation and YearFounded 2100 is still valid.
		/// </summary>
		internal override bool IsValid()
		{

			if (base.IsValid())
			{

				// only clubs that have a nation are checked further
				if (!ContainsNation())
				{
					return true;
				}

				// check to see "Year Founded" is valid
				int yearFounded = YearFounded;
				// YearFounded is a signed 16-bit read, so any stored value with the top bit set,
				// such as 0x8000, arrives here negative and fails.
				if (yearFounded < 0)
				{
					return false;
				}

				// check "Nation" (country) is valid; an invalid one is only accepted when no nation is set
				if (!Nation.IsValid())
				{
					return this._nationAddress == 0;
				}

				// check "YearFounded" is not in the future
				if (yearFounded > Context.Timestamp.Year)
				{
					return false;
				}

				return true;
			}

			return false;
		}

		[JsonIgnore]
		public ObjectMemoryList<Affiliation> Affiliations
		{
			get { return (new ObjectMemoryList<Affiliation>(Address + (int)Schema.ClubField.Affiliations, Schema.Affiliation.ListOffset, Context)); }
		}

		/// <summary>
		/// Gets the collection of scouts assigned to a club.
		/// </summary>
		[JsonIgnore]
		public ObjectMemoryList<Staff> Scouts
		{
			get { return new ObjectMemoryList<Staff>(Address + (int)Schema.ClubField.Scouts, 0, Context); }
		}

		/// <summary>
		/// Gets the Chairman of this team.
		/// </summary>
		[JsonIgnore]
		public Staff Chairman
		{
			get
			{
				// Scans ManDirectors for the first staff member whose contract job is Chairman,
				// returning null when the list is null or no one matches; HasContract is tested
				// first so Contract is never read for staff without one.
				var managerCollection = this.ManDirectors;
				if (managerCollection == null)
				{
					return null;
				}
				else
				{
					return managerCollection.FirstOrDefault(a => a.HasContract && a.Contract.JobType == JobType.Chairman);
				}
			}
			set { }
		}

		[JsonIgnore]
		public Staff DirectorOfFootball
		{
			get
			{
				// The club field holds the director's manager address, so the getter scans
				// Context.StaffMembers for a matching ManagerAddress and returns null when none
				// matches; the setter writes value.ManagerAddress, so a null value throws
				// NullReferenceException.
				Address directorAddress = Context.Status.ReadAddress(Address + (int)Schema.ClubField.DirectorOfFootball);
				return Context.StaffMembers.Find(a => a.ManagerAddress == directorAddress);
			}
			set { Context.Status.WriteAddress(value.ManagerAddress, Address + (int)Schema.ClubField.DirectorOfFootball); }
		}

		/// <summary>
		/// Gets the chairman status of this team.
		/// </summary>
		[JsonIgnore]
		public Int16 ChairmanStatus
		{
			// When the schema offset is negative, the getter returns 0 without reading and the
			// setter writes nothing.
			get { return (int)Schema.ClubField.ChairmanStatus > -1 ? Context.Status.ReadInt16(ClubDetail2Address + (int)Schema.ClubField.ChairmanStatus) : (Int16)0; }
			set
			{ if ((int)Schema.ClubField.ChairmanStatus > -1) Context.Status.WriteInt16(value, ClubDetail2Address + (int)Schema.ClubField.ChairmanStatus); }
		}

		[JsonIgnore]
		public Int32 YearFounded
		{
			// Stored in 16 bits but exposed as Int32: the setter's (short) cast wraps anything
			// outside -32768 to 32767, so 40000 is stored and read back as -25536, which IsValid
			// then rejects.
			get { return Context.Status.ReadInt16(ClubDetail2Address + (int)Schema.ClubField.YearFounded); }
			set { Context.Status.WriteInt16((short)value, ClubDetail2Address + (int)Schema.ClubField.YearFounded); }
		}




		[JsonIgnore]
		public Ownership Ownership
		{
			get
			{
				Address shipAddress = OwnershipAddress;
				if (shipAddress.IsValidPointer())
				{
					return new Ownership(shipAddress, this.Context);
				}

				return null;
			}
		}

		private Address OwnershipAddress
		{
			// Unlike ChairmanStatus, an offset of 0 also fails this check, giving
			// Address.Undefined without reading memory, and Ownership then returns null.
			get { return ((int)Schema.ClubField.Ownership > 0 ? Context.Status.ReadAddress(ClubDetail2Address + (int)Schema.ClubField.Ownership) : Address.Undefined); }
		}

		private Address FinancesAddress
		{
			get { return (Context.Status.ReadAddress(Address + (int)Schema.ClubField.Finances)); }
			set { Context.Status.WriteAddress(value, Address + (int)Schema.ClubField.Finances); }
		}

		private Address _nationAddress
		{
			get { return (Context.Status.ReadAddress(Address + (int)Schema.ClubField.Nation)); }
			set
			{
				// Writes only when the nation changes.
				if (this._nationAddress != value)
				{
					Context.Status.WriteAddress(value, Address + (int)Schema.ClubField.Nation);
				}
			}
		}

		/// <summary>
		/// "Nationality" property (actually, it's "Country")
		/// </summary>
		[JsonIgnore]
		public Nation Nation
		{
			get { return new Nation(this._nationAddress, this.Context); }
			set { this._nationAddress = value.Address; }
		}

		[JsonIgnore]
		public Finances Finances
		{
			get 
			{
				Finances finances = new Finances(this.FinancesAddress, this.Context);
				if (finances.IsValid())
					return finances; 
			    return null;
			}
		}

		public int GetFinancesValue()
		{
			return Context.Status.ReadInt32(this.FinancesAddress);
		}

		[JsonIgnore]
		public ObjectMemoryList<Sponsor> Sponsors
		{
			get { return new ObjectMemoryList<Sponsor>(Context.Status.ReadAddress(Address + (int)Schema.ClubField.Sponsors), Schema.SponsorOffsets.ListOffset, Context); }
		}

		/// <summary>
		/// Gets the club status
		/// </summary>
		[JsonIgnore]
		public ClubStatus Status
		{
			get { return (ClubStatus)Context.Status.ReadByte(Address + (int)Schema.ClubField.Status); }
			set { Context.Status.WriteByte((Byte)value, Address + (int)Schema.ClubField.Status); }
		}

		/// <summary>
		/// Gets or sets the training facilities the club has.
		/// </summary>
		[JsonIgnore]
		[InternationalizedName("Facilities")]
		public Byte TrainingFacilities
		{
			get { return Context.Status.ReadByte(ClubDetail2Address + (int)Schema.ClubField.TrainingFacilities); }
			set { Context.Status.WriteByte(value, ClubDetail2Address + (int)Schema.ClubField.TrainingFacilities); }
		}

		[JsonIgnore]
		public byte JuniorCoaching
		{
			get { return Context.Status.ReadByte(ClubDetail2Address + (int)Schema.ClubField.JuniorCoaching); }
			set
			{
				// The old value is read before the write so the Finances copy moves along only
				// while it still equals the club's value. Example: club 10 and finances 10, set to
				// 15, both become 15; club 10 and finances 12, only the club byte becomes 15.
				var old = this.JuniorCoaching;
				var finances = this.Finances;
				if (finances != null && finances.IsValid() && finances.JuniorCoaching == old)
				{
					finances.JuniorCoaching = value;
				}

				Context.Status.WriteByte(value, ClubDetail2Address + (int)Schema.ClubField.JuniorCoaching);
			}
		}

		[JsonIgnore]
		public Byte YouthRecruitment
		{
			get
			{
				return Context.Status.ReadByte(ClubDetail2Address + (int)Schema.ClubField.YouthRecruitment);
			}

			set
			{
				// Same sync rule as JuniorCoaching, applied to Finances.YouthRecruitment.
				var old = this.YouthRecruitment;
				var finances = this.Finances;
				if (finances != null && finances.IsValid() && finances.YouthRecruitment == old)
				{
					finances.YouthRecruitment = value;
				}

				Context.Status.WriteByte(value, ClubDetail2Address + (int)Schema.ClubField.YouthRecruitment);
			}
		}

		[JsonIgnore]
		public Int32 NumberOfPlayersClauses
		{
			get
			{
				if ((int)Schema.ClubField.PlayersClauses == -1)
				{
					return 0;
				}
				else
				{
					return Context.Status.ReadCount(ClubDetailAddress + (int)Schema.ClubField.PlayersClauses, null);
				}
			}
		}

		[JsonIgnore]
		public IEnumerable<PlayerClause> PlayersClauses
		{
			get
			{
				// A count of 1000 or more returns an empty sequence without reading the clause
				// array.
				int num = NumberOfPlayersClauses;
				if (num < 1000)
				{
					List<PlayerClause> list = new List<PlayerClause>(num);

					Address addr = Context.Status.ReadAddress(ClubDetailAddress + (int)Schema.ClubField.PlayersClauses);
					for (Int32 i = 0; i < num; i++)
					{
						// Entry i sits at addr + i * PointerSize, so with 8-byte pointers i = 3 is
						// at addr + 24; entries the factory returns null for are dropped, so the
						// list can hold fewer than num clauses.
						object clause = PlayerClauseFactory.Create(Context.Status.ReadAddress(addr + (i * Context.Status.PointerSize)), Context);
						if (clause != null) 
						{
							list.Add(clause as PlayerClause);
						}
					}

					return list;
				}
				else
				{
					return Enumerable.Empty<PlayerClause>();
				}
			}
		}

		[JsonIgnore]
		public ObjectMemoryList<ClubDebt> Loans
		{
			get { return new ObjectMemoryList<ClubDebt>(ClubDetail2Address + (int)Schema.ClubField.Loans, Schema.ClubDebt.ListOffset, Context); }
		}

		/// <summary>
		/// The four comparisons differ only in the list searched, Physio, ManDirectors, Scouts or
		/// Coaches; each passes both ManagerAddress values to TryFindSlot and returns its result.
		/// </summary>
		public bool ArePhysiosSame(Staff staffA, Staff staffB)
		{
			return this.Physio.TryFindSlot(staffA.ManagerAddress, staffB.ManagerAddress);
		}

		public bool AreDirectorsSame(Staff staffA, Staff staffB)
		{
			return this.ManDirectors.TryFindSlot(staffA.ManagerAddress, staffB.ManagerAddress);
		}

		public bool AreScoutsSame(Staff staffA, Staff staffB)
		{
			return this.Scouts.TryFindSlot(staffA.ManagerAddress, staffB.ManagerAddress);
		}

		public bool AreCoachesSame(Staff staffA, Staff staffB)
		{
			return this.Coaches.TryFindSlot(staffA.ManagerAddress, staffB.ManagerAddress);
		}

		[JsonIgnore]
		public ObjectMemoryList<Team> LinkedTeams
		{
			get { return new ObjectMemoryList<Team>(Address + (int)Schema.ClubField.LinkedTeams, 0, Context); }
		}
	}
}
