/*
 * Wraps a memory slot that holds a pointer to a coach, exposing it both as a Staff object and as
 * the raw address.
 */
namespace Norvatec.Framework.GameObjects
{
	using Norvatec.Framework;
	using Norvatec.Framework.IO;

	using Newtonsoft.Json;

	internal class CoachesAssignment : BaseObject
	{
		public CoachesAssignment(Address address, IGameEntity runtime)
			: base(address, runtime)
		{
		}


		public Staff Coach
		{
			get
			{
				Address address = Context.Status.ReadAddress(Address);
				// A zero pointer means no coach is assigned; otherwise the pointer is moved back
				// by AssignmentShift to reach the start of the Staff record.
				if (address > 0)
				{
					return new Staff(address - (int)Schema.ScoutingOffsets.AssignmentShift, Context);
				}
				else
				{
					return null;
				}

			}
			set { Context.Status.WriteAddress(value.RecordAddress, Address); }
		}


		public Address CoachPersonMemoryAddress
		{
			get { return Context.Status.ReadAddress(Address); }
			set { Context.Status.WriteAddress(value, Address); }
		}
	}
}
