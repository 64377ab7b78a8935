/*
 * Wraps a training record that points to a Gamer, a Club and an array of pointers to further
 * objects whose count is stored beside it.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Norvatec.Framework.GameObjects
{
    class Training : BaseObject
    {
        public Training(IO.Address address, IGameEntity memory) : base(address, memory)
        {
        }

        public Gamer Gamer
        {
            // The stored pointer targets the Training field inside the Gamer record, so the getter
            // subtracts that offset and the setter adds it back. With the Gamer at 0x1000 and an
            // offset of 0x40, the stored value is 0x1040.
            get => new Gamer(this.Context.Status.ReadAddress(this.Address + (int)this.Schema.Training.Gamer) - (long)this.Schema.Gamer.Training,
                            this.Context);
            set => this.Context.Status.WriteAddress(value.Address + (int)this.Schema.Gamer.Training, this.Address + (int)this.Schema.Training.Gamer);
        }
        
        public Club Club
        {
            get
            {
                var clubAddress = this.Context.Status.ReadAddress(this.Address + (int)this.Schema.Training.Club);
                // A club pointer that is not positive means no club, so the result is null.
                return clubAddress > 0 ? new Club(clubAddress, this.Context) : null;
            }
        }
        
        /// <summary>
        /// Evaluated lazily. The array base is read when enumeration starts, the count is re-read
        /// on each pass of the loop, and element i is the pointer at base + i × PointerSize. With
        /// 8-byte pointers, element 3 is at base + 24.
        /// </summary>
        public IEnumerable<UnknownTrainingObject> UnknownTrainingObjects
        {
            get
            {
                var baseAddress = this.Context.Status.ReadAddress(this.Address + (int)this.Schema.Training.UnknownObjects);
                for (var i = 0; i < this.NumberOfUnknownObjects; ++i)
                {
                    UnknownTrainingObject trainingSlot =
                        new UnknownTrainingObject(this.Context.Status.ReadAddress(baseAddress + i * this.Context.Status.PointerSize), this.Context);
                    yield return trainingSlot;
                }
            }
        }

        public int NumberOfUnknownObjects
        {
            get
            {
                return this.Context.Status.ReadInt32(this.Address + (int)this.Schema.Training.NumberOfUnknownObjects);
            }
        }

        public override string ToString()
        {
            var club = this.Club;
            var clubString = club != null ? club.ShortName : "";
            return string.Format("Gamer: {0} - Club: {1} - NumberOfUnknownObjects: {2}"
                ,this.Gamer.DisplayedName,clubString,this.NumberOfUnknownObjects);
        }

        /// <summary>
        /// A missing Club makes the record invalid, as does an invalid Club or Gamer.
        /// </summary>
        internal override bool IsValid() => 
            base.IsValid() && (this.Club?.IsValid() ?? false) && (this.Gamer?.IsValid() ?? false);
    }
}
