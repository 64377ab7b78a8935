using Norvatec.Framework;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	/// <summary>
	/// Each trait is read and written at an offset from FieldOffsets2.lra. An offset of zero counts
	/// as absent. In that case the getter returns 0 and the setter writes nothing, so the start of
	/// the object is never read or written by mistake.
	/// </summary>
	internal class NationGeneratedPlayers : BaseObject
	{
		/// <summary>
		/// The getter and setter each check the same offset. Keep them paired if an offset changes.
		/// </summary>
		public byte Adaptability
		{
			get
			{
				if (FieldOffsets2.lra.cub > 0)
				{
					return Context.Status.dzh(Address + FieldOffsets2.lra.cub);
				}
				return 0;
			}
			set
			{
				if (FieldOffsets2.lra.cub > 0)
				{
					Context.Status.eai(value, Address + FieldOffsets2.lra.cub);
				}
			}
		}

		public byte Ambition
		{
			get
			{
				if (FieldOffsets2.lra.cua > 0)
				{
					return Context.Status.dzh(Address + FieldOffsets2.lra.cua);
				}
				return 0;
			}
			set
			{
				if (FieldOffsets2.lra.cua > 0)
				{
					Context.Status.eai(value, Address + FieldOffsets2.lra.cua);
				}
			}
		}

		public byte Controversy
		{
			get
			{
				if (FieldOffsets2.lra.ctz > 0)
				{
					return Context.Status.dzh(Address + FieldOffsets2.lra.ctz);
				}
				return 0;
			}
			set
			{
				if (FieldOffsets2.lra.ctz > 0)
				{
					Context.Status.eai(value, Address + FieldOffsets2.lra.ctz);
				}
			}
		}

		public byte Loyalty
		{
			get
			{
				if (FieldOffsets2.lra.cty > 0)
				{
					return Context.Status.dzh(Address + FieldOffsets2.lra.cty);
				}
				return 0;
			}
			set
			{
				if (FieldOffsets2.lra.cty > 0)
				{
					Context.Status.eai(value, Address + FieldOffsets2.lra.cty);
				}
			}
		}

		public byte Pressure
		{
			get
			{
				if (FieldOffsets2.lra.ctx > 0)
				{
					return Context.Status.dzh(Address + FieldOffsets2.lra.ctx);
				}
				return 0;
			}
			set
			{
				if (FieldOffsets2.lra.ctx > 0)
				{
					Context.Status.eai(value, Address + FieldOffsets2.lra.ctx);
				}
			}
		}

		public byte Professionalism
		{
			get
			{
				if (FieldOffsets2.lra.ctw > 0)
				{
					return Context.Status.dzh(Address + FieldOffsets2.lra.ctw);
				}
				return 0;
			}
			set
			{
				if (FieldOffsets2.lra.ctw > 0)
				{
					Context.Status.eai(value, Address + FieldOffsets2.lra.ctw);
				}
			}
		}

		public byte Sportsmanship
		{
			get
			{
				if (FieldOffsets2.lra.cuc > 0)
				{
					return Context.Status.dzh(Address + FieldOffsets2.lra.cuc);
				}
				return 0;
			}
			set
			{
				if (FieldOffsets2.lra.cuc > 0)
				{
					Context.Status.eai(value, Address + FieldOffsets2.lra.cuc);
				}
			}
		}

		public byte Temperament
		{
			get
			{
				if (FieldOffsets2.lra.ctv > 0)
				{
					return Context.Status.dzh(Address + FieldOffsets2.lra.ctv);
				}
				return 0;
			}
			set
			{
				if (FieldOffsets2.lra.ctv > 0)
				{
					Context.Status.eai(value, Address + FieldOffsets2.lra.ctv);
				}
			}
		}

		public NationGeneratedPlayers(Address address, IGameEntity entity)
			: base(address, entity)
		{
		}
	}
}
