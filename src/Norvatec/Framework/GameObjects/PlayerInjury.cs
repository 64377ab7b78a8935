/*
 * Reads and writes one injury record in the game state: its start date, the injury it refers to,
 * minimum and extra day counts, and a treatment byte. The low four bits of that byte are exposed
 * as four separate flags. All access goes through Context.Status at offsets from
 * FieldOffsets2.InjuryLayout, relative to Address, with no caching.
 */
using System;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    class PlayerInjury : BaseObject
    {
        public PlayerInjury(Address address, IGameEntity context) : base(address, context)
        {
        }

        public DateTime StartDate
        {
            get { return Context.Status.ReadDate(Address + FieldOffsets2.InjuryLayout.StartDate, true, null); }
            set { Context.Status.WriteDate(value, Address + FieldOffsets2.InjuryLayout.StartDate); }
        }

        public Injury Injury
        {
            // Returns a new Injury wrapper over the stored address on each get. The setter stores
            // only value.Address, so assigning null throws NullReferenceException.
            get { return new Injury(Context.Status.ReadAddress(Address + FieldOffsets2.InjuryLayout.Injury), Context); }
            set { Context.Status.WriteAddress(value.Address, Address + FieldOffsets2.InjuryLayout.Injury); }
        }

        public Int16 MinimumDays
        {
            get { return Context.Status.ReadInt16(Address + FieldOffsets2.InjuryLayout.MinimumDays); }
            set { Context.Status.WriteInt16(value, Address + FieldOffsets2.InjuryLayout.MinimumDays); }
        }

        public Int16 ExtraDays
        {
            get { return Context.Status.ReadInt16(Address + FieldOffsets2.InjuryLayout.ExtraDays); }
            set { Context.Status.WriteInt16(value, Address + FieldOffsets2.InjuryLayout.ExtraDays); }
        }

        /// <summary>
        /// Raw bit field behind the four treatment flags: 0x01 physio, 0x02 specialist, 0x04
        /// injection, 0x08 isolation.
        /// </summary>
        public byte Treatment
        {
            get { return Context.Status.ReadByte(Address + FieldOffsets2.InjuryLayout.Treatment); }
            set { Context.Status.WriteByte(value, Address + FieldOffsets2.InjuryLayout.Treatment); }
        }

        [InternationalizedName("ByPhysio")]
        public bool TreatmentByPhysio
        {
            get
            {
                return ((Treatment & 0x01) > 0);
            }
            // Each set reads and rewrites the whole byte. Setting ORs the bit in; clearing ANDs
            // with 0x0F ^ 0x01 = 0x0E, so a Treatment of 0x05 becomes 0x04 and the other three
            // flags are kept.
            set
            {
                if (value) Treatment |= 0x01;
                else Treatment &= (0x0F ^ 0x01);
            }
        }

        [InternationalizedName("BySpecialist")]
        public bool TreatmentBySpecialist
        {
            get
            {
                return ((Treatment & 0x02) > 0);
            }
            set
            {
                if (value) Treatment |= 0x02;
                else Treatment &= (0x0F ^ 0x02);
            }
        }

        [InternationalizedName("ByInjection")]
        public bool TreatmentByInjection
        {
            get
            {
                return ((Treatment & 0x04) > 0);
            }
            set
            {
                if (value) Treatment |= 0x04;
                else Treatment &= (0x0F ^ 0x04);
            }
        }

        [InternationalizedName("ByIsolation")]
        public bool TreatmentByIsolation
        {
            get
            {
                return ((Treatment & 0x08) > 0);
            }
            set
            {
                if (value) Treatment |= 0x08;
                else Treatment &= (0x0F ^ 0x08);
            }
        }

    }
}
