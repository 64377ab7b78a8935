using System;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	sealed class LeagueRegistrationRelation : Relation
	{
		internal LeagueRegistrationRelation(Address a, IGameEntity b) : base(a, b)
		{
		}

		/// <summary>
		/// Left empty, so this class sets no object type when it is initialised.
		/// </summary>
		internal override void InitializeSubType()
		{
		}

		internal override RelationSubType SubType
		{
			get
			{
				return RelationSubType.LeagueRegistration;
			}
			set
			{
			}
		}
	}
}
