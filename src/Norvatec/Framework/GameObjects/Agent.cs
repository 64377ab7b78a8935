using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Newtonsoft.Json;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>Represents agents in the game.</summary>
    partial class Agent : BaseObject
    {
        /// <summary>
        /// Null until NumberOfClients first reads Clients.Count. Nothing in this class resets it,
        /// so later changes to the client list are not reflected.
        /// </summary>
        private int? numberOfClients;
        /// <summary>
        /// An empty string here means the name has not been read yet. The matching address setter
        /// empties it so the next read follows the new pointer. A name that really is empty is read
        /// again on every access.
        /// </summary>
        private string firstName = string.Empty;
        private string lastName = string.Empty;
        private string commonName = string.Empty;

        public Agent(IO.Address address, IGameEntity context) : base(address, context) { }

        /// <summary>
        /// Reads the Int32 at PersonMemoryAddress, not at the start of the record as the base class
        /// does.
        /// </summary>
        public override int ReadStoredValue() => Context.Status.ReadInt32(PersonMemoryAddress);

        internal override bool IsValid()
        {
            // Age is whole days since birth divided by 365. 7299 days gives 19 and 7300 gives 20,
            // so leap days make it run a few days ahead of the calendar birthday. Ages outside 10
            // to 100 inclusive reject the record.
            if (Age < 10 || Age > 100)
                return false;
            var storedValue = Context.Status.ReadInt32(this.Address);
            var nextValue = Context.Status.ReadInt32(this.Address + (int)this.Schema.lqh.cep);
            // The record is accepted only when its first Int32 is positive and equals the first
            // Int32 of the record cep bytes before or after it.
            var previousValue = Context.Status.ReadInt32(this.Address - (int)this.Schema.lqh.cep);
            if (storedValue > 0 && (storedValue == nextValue || storedValue == previousValue))
                return true;
            return false;
        }

        /// <summary>Searchable names for names lookups.</summary>
        public string SearchableNames
        {
            get
            {
                if (string.IsNullOrEmpty(this.searchNamesCache))
                {
                    // Joins all three names with spaces and removes diacritics, so plain-letter
                    // searches match accented names. The result is kept once it is non-empty.
                    this.searchNamesCache = this.FirstName + " " + this.LastName + " " + this.CommonName;

                    this.searchNamesCache = StringExtensions2.RemoveDiacritics(this.searchNamesCache);
                }

                return this.searchNamesCache;
            }
        }

        /// <summary>Get the memory address of the Agent's PersonMemory</summary>
        public virtual IO.Address PersonMemoryAddress => this.Address + (int)this.Schema.lqh.cel;

        /// <summary>Get or set the address of the Agent's first name</summary>
        public virtual IO.Address FirstNameAddress { get => Context.Status.ReadPointer(this.Address + (int)this.Schema.lqh.ceb); set { Context.Status.WritePointer(value, this.Address + (int)this.Schema.lqh.ceb); this.firstName = string.Empty; } }

        /// <summary>Get or set the address of the Agent's last name</summary>
        public virtual IO.Address LastNameAddress { get => Context.Status.ReadPointer(this.Address + (int)this.Schema.lqh.cec); set { Context.Status.WritePointer(value, this.Address + (int)this.Schema.lqh.cec); this.lastName = string.Empty; } }

        /// <summary>Get or set the address of the Agent's common name</summary>
        public virtual IO.Address CommonNameAddress { get => Context.Status.ReadPointer(this.Address + (int)this.Schema.lqh.ced); set { Context.Status.WritePointer(value, this.Address + (int)this.Schema.lqh.ced); this.commonName = string.Empty; } }

        /// <summary>Get the Agent's ID </summary>
        public override int ID => Context.Status.ReadInt32(this.Address + (int)this.Schema.lqh.cem);

        /// <summary>If there is no common name it returns "<see cref="FirstName"/> <see cref="LastName"/>" else returns the <see cref="CommonName"/>.</summary>
        public string DisplayedName => this.CommonName == "" ? this.FirstName + " " + this.LastName : this.CommonName;

        /// <summary>First Name in a <see cref="PersonName"/> class that has helper methods to refrence the different formats of the name</summary>
        internal PersonName FirstNameStructure => new PersonName(this.FirstNameAddress, this.Context);

        /// <summary>Last Name in a <see cref="PersonName"/> class that has helper methods to refrence the different formats of the name</summary>
        internal PersonName LastNameStructure => new PersonName(this.LastNameAddress, this.Context);

        /// <summary>Common Name in a <see cref="PersonName"/> class that has helper methods to refrence the different formats of the name</summary>
        internal PersonName CommonNameStructure => new PersonName(this.CommonNameAddress, this.Context);

        /// <summary>
        /// The Agent's first name, read once from <see cref="FirstNameStructure"/>.
        /// </summary>
        /// <see cref="FirstNameAddress"/>
        /// <see cref="FirstNameStructure"/>
        public string FirstName
        {
            get
            {
                if (string.IsNullOrEmpty(this.firstName))
                    this.firstName = this.FirstNameStructure.Name;

                return this.firstName;
            }
        }

        /// <summary>
        /// The Agent's last name, read once from <see cref="LastNameStructure"/>.
        /// </summary>
        /// <see cref="LastNameAddress"/>
        /// <see cref="LastNameStructure"/>
        public string LastName
        {
            get
            {
                if (string.IsNullOrEmpty(this.lastName))
                    this.lastName = this.LastNameStructure.Name;

                return this.lastName;
            }
        }

        /// <summary>
        /// The Agent's common name, read once from <see cref="CommonNameStructure"/>.
        /// </summary>
        /// <see cref="CommonNameAddress"/>
        /// <see cref="CommonNameStructure"/>
        public string CommonName
        {
            get
            {
                if (string.IsNullOrEmpty(this.commonName))
                    this.commonName = this.CommonNameStructure.Name;

                return this.commonName;
            }
        }

        /// <summary>
        /// Gets or sets the date of birth for the Agent. This can be directly changed in the memory.
        /// </summary>
        public DateTime Born { get => Context.Status.ReadDateTime(this.Address + (int)this.Schema.lqh.cea, true, null); set => Context.Status.Write(value, this.Address + (int)this.Schema.lqh.cea); }

        /// <summary>
        /// Gets the Agent's age, calculated from the current game date.
        /// </summary>
        /// <seealso cref="Born"/>
        public int Age => Convert.ToInt32((this.Context.Timestamp - this.Born).Days / 365);

        /// <summary>
        /// The city of the Agent.
        /// Can be directly changed in the memory.
        /// </summary>
        private IO.Address CityAddress { get => Context.Status.ReadPointer(this.Address + (int)this.Schema.lqh.cee); set => Context.Status.WritePointer(value, this.Address + (int)this.Schema.lqh.cee); }

        /// <see cref="CityAddress"/>
        public City City { get => new City(this.CityAddress, this.Context); set => this.CityAddress = value.Address; }

        /// <summary>
        /// The nation of the Agent.
        /// Can be directly changed in the memory.
        /// </summary>
        private IO.Address NationAddress { get => Context.Status.ReadPointer(this.Address + (int)this.Schema.lqh.cef); set => Context.Status.WritePointer(value, this.Address + (int)this.Schema.lqh.cef); }

        /// <summary>
        /// The getter always wraps the pointer, even a zero one. The setter reads value.Address, so
        /// null throws NullReferenceException.
        /// </summary>
        public Nation Nation { get => new Nation(this.NationAddress, this.Context); set => this.NationAddress = value.Address; }

        /// <summary>
        /// The nation the Agent is based in.
        /// Can be directly changed in the memory.
        /// </summary>
        private IO.Address BasedNationAddress { get => Context.Status.ReadPointer(this.Address + (int)this.Schema.lqh.ceh); set => Context.Status.WritePointer(value, this.Address + (int)this.Schema.lqh.ceh); }

        /// <returns>The agent's Nation based. If this value is zero, it will return null</returns>
        public Nation Based
        {
            get
            {
                var address = this.BasedNationAddress;

                // A zero pointer means no based nation. This is the only nation property here that
                // returns null.
                if (address == IO.Address.Zero)
                    return null;

                return new Nation(address, this.Context);
            }

            // Setting null throws NullReferenceException, so this setter cannot write a zero
            // pointer.
            set => this.BasedNationAddress = value.Address;
        }

        /// <summary>
        /// Returns DisplayedName, which is CommonName when that is non-empty, otherwise first and
        /// last name.
        /// </summary>
        public override string ToString() => this.DisplayedName;

        /// <summary>
        /// These signed bytes hold -128 to 127 and are written exactly as given, with no clamping.
        /// </summary>
        public sbyte Patience { get => Context.Status.ReadSByte(this.Address + (int)this.Schema.lqh.cei); set => Context.Status.Write(value, this.Address + (int)this.Schema.lqh.cei); }

        public sbyte AgentFeeDemands { get => Context.Status.ReadSByte(this.Address + (int)this.Schema.lqh.cej); set => Context.Status.Write(value, this.Address + (int)this.Schema.lqh.cej); }

        public sbyte WillingnessToToutPlayers { get => Context.Status.ReadSByte(this.Address + (int)this.Schema.lqh.cek); set => Context.Status.Write(value, this.Address + (int)this.Schema.lqh.cek); }

        /// <summary>Same as Clients.Count. Not dynamic.</summary>
        public int NumberOfClients { get { if (this.numberOfClients == null) this.numberOfClients = this.Clients.Count; return this.numberOfClients.Value; } }

        /// <summary>
        /// The pointer read at ceo is passed to RelationList as its size address, together with the
        /// dgf layout value.
        /// </summary>
        private IO.Address RelationsSizeAddress => Context.Status.ReadPointer(this.Address + (int)this.Schema.lqh.ceo);

        public virtual RelationList Relations
        {
            get
            {
                // A total above 500 returns null instead of a list, so callers must check for
                // null.
                if (this.RelationsTotal > 500)
                    return null;

                return new RelationList(this.RelationsSizeAddress, this.Schema.lrk.dgf, this.Context);
            }
        }
    }
}
