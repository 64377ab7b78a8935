using System;
using Norvatec.Framework.IO;
using Newtonsoft.Json;

namespace Norvatec.Framework.GameObjects
{
    internal partial class Retire : BaseObject
    {
        /// <summary>
        /// Looked up once on first access and then cached. Changing PlayerSID afterwards does not
        /// refresh it.
        /// </summary>
        private Person _person;

        public Retire(Address a, IGameEntity b) : base(a, b)
        {
        }

        #region Propeties
        [JsonIgnore]
        public Person Person
        {
            get
            {
                if (_person == null)
                    _person = FindPerson(PlayerSID);
                return _person;
            }
            set => throw new Exception("NOT FINISHED YET!!!");
        }

        /// <summary>
        /// The person's ID is the first 4 bytes of the record. Both dates sit at fixed offsets 0x0C
        /// and 0x10 rather than at schema offsets.
        /// </summary>
        [JsonIgnore]
        public int PlayerSID
        {
            get => Context.Status.ReadInt32(Address);
            set => Context.Status.WriteInt32(value, Address);
        }

        public DateTime Date
        {
            get => Context.Status.ReadDate(Address + 0x0C, true, null);
            set => Context.Status.WriteDate(value, Address + 0x0C);
        }

        public DateTime StartDate
        {
            get => Context.Status.ReadDate(Address + 0x10, true, null);
            set => Context.Status.WriteDate(value, Address + 0x10);
        }
        #endregion

        public override string ToString()
        {
            return $"{Person?.DisplayedName} - {StartDate.ToShortDateString()} - {Date.ToShortDateString()}";
        }

        internal override bool IsValid()
        {
            if (!Address.IsValidPointer() && PlayerSID <= 0)
                return false;
            // A date in year 1900 or earlier marks the record as invalid.
            if (Date.Year <= 1900)
                return false;
            return true;
        }
    }
}
