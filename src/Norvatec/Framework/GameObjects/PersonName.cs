/*
 * Reads and writes the fields of one name record through Context.Status at Address plus fixed
 * schema offsets. Name is the only field with logic: its setter rewrites the string in place and
 * never goes past the length already stored.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	internal class PersonName : BaseObject
	{
		public PersonName(Address address, IGameEntity context) : base(address, context)
		{
		}

		internal string Name
		{
			get
			{
				return this.Context.Status.ReadString(this.Address + this.Schema.PersonNameFields.Name, true);
			}
			set
			{
				// Writes in place without reallocating, so the new value is cut or space-padded to
				// the stored length. For a stored 5-character name, "Bob" becomes "Bob  " and
				// "Roberto" becomes "Rober". An equal value or an empty stored name writes
				// nothing.
				string name = this.Name;
				if (value != name)
				{
					int length = name.Length;
					if (length > 0)
					{
						if (value.Length > length)
						{
							value = value.Substring(0, length);
						}
						value = value.PadRight(name.Length);
						this.Context.Status.WriteString(this.Address + this.Schema.PersonNameFields.Name, value, length);
					}
				}
			}
		}

		internal int UnknownId1
		{
			get
			{
				return this.Context.Status.ReadInt32(this.Address + this.Schema.PersonNameFields.UnknownId1);
			}
			set
			{
				this.Context.Status.WriteInt32(value, this.Address + this.Schema.PersonNameFields.UnknownId1);
			}
		}

		internal int UnknownId2
		{
			get
			{
				return this.Context.Status.ReadInt32(this.Address + this.Schema.PersonNameFields.UnknownId2);
			}
			set
			{
				this.Context.Status.WriteInt32(value, this.Address + this.Schema.PersonNameFields.UnknownId2);
			}
		}

		internal int ID
		{
			get
			{
				return this.Context.Status.ReadInt32(this.Address + this.Schema.PersonNameFields.Id);
			}
			set
			{
				this.Context.Status.WriteInt32(value, this.Address + this.Schema.PersonNameFields.Id);
			}
		}

		internal ushort UnknownShort
		{
			get
			{
				return this.Context.Status.ReadUInt16(this.Address + this.Schema.PersonNameFields.UnknownShort);
			}
			set
			{
				this.Context.Status.WriteUInt16(value, this.Address + this.Schema.PersonNameFields.UnknownShort);
			}
		}

		/// <summary>
		/// Reads the name from memory on every call.
		/// </summary>
		public override string ToString()
		{
			return this.Name;
		}
	}
}
