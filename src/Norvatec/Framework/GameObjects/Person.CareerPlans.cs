using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	/// <summary>
	/// The person's career plans: the plans vector of the container the person's record points to,
	/// or an empty NullAIVector when the person has no container.
	/// </summary>
	internal partial class Person
	{
		internal AIVector<CareerPlan> CareerPlans
		{
			get
			{
				Address container = Context.Status.ReadAddress(RecordAddress + Schema.PersonFields.CareerPlans.Resolve(this));
				if (container == Address.Zero || !container.IsValidPointer())
				{
					return new NullAIVector<CareerPlan>(Context);
				}

				return new AIVector<CareerPlan>(container + Offsets.Misc.CareerPlansContainer.Plans, Offsets.Misc.CareerPlan.ObjectSize, Context);
			}
		}
	}
}
