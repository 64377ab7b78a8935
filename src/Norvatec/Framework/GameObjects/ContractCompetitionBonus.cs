/*
 * Wraps one competition bonus record at Address and reads or writes each field through
 * Context.Status at an offset from Schema.lsk. Competition, Stage and SubStage are resolved lazily
 * and cached in private fields. Their setters write the new address or ID to memory and then clear
 * the cache, so the next get resolves again from memory. Stage and SubStage are looked up by ID in
 * Context.mge, and both return null while that collection is null or empty. ToString builds its
 * text from these getters, so calling it can fill the caches.
 */
using System.Linq;
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	class ContractCompetitionBonus : BaseObject
	{
		private League _competition;
		private Stage _stage;
		private Stage _subStage;

		public ContractCompetitionBonus(Address a, IGameEntity b) : base(a, b)
		{ }

		public League Competition
		{
			get
			{
				// Cached once read; a zero pointer means no competition.
				if (_competition == null)
				{
					var address = Context.Status.dzm(Address + Schema.lsk.cjs);
					// Nothing is cached when the read is zero, so each get reads memory again
					// until a competition is set.
					if (address != (Address)0)
					{
						_competition = new League(address, Context);
					}
				}
				return _competition;
			}
			set
			{
				if (value != null)
				{
					Context.Status.eaq(value.Address, Address + Schema.lsk.cjs);
					// Clearing the cache instead of storing value makes the next get build a
					// League from the address now in memory. A null value leaves both memory and
					// the cache unchanged.
					_competition = null;
				}
			}
		}

		public long Value
		{
			// Both directions pass false, the same pair the non-wage amounts in Finances use.
			get { return CurrencyConverter.ConvertToLocalAmount(Context.Status.dzl(Address + Schema.lsk.cjt), false); }
			set { Context.Status.ear(CurrencyConverter.ConvertToWageAmount(value, false), Address + Schema.lsk.cjt); }
		}

		public CompetitionBonusType Ranking
		{
			get { return (CompetitionBonusType)Context.Status.dzh(Address + Schema.lsk.cjw); }
			set { Context.Status.eai((byte)value, Address + Schema.lsk.cjw); }
		}

		public Stage Stage
		{
			get
			{
				var tt = Context.mge;
				if (tt == null)
				{
					return null;
				}
				if (Context.mge.Count == 0)
				{
					return null;
				}
				if (_stage == null)
				{
					var stageId = _StageId;
					// An ID of -1 means no stage, which is what the setter writes for null. If no
					// match is found, _stage stays null and the lookup runs again on every later
					// get.
					if (stageId > -1)
					{
						_stage = Context.mge.FirstOrDefault(a => a.ID == stageId);
					}
				}
				return _stage;
			}
			set
			{
				// -1 is the stored no-stage marker that the getter checks for.
				_StageId = value == null ? -1 : value.ID;
				_stage = null;
			}
		}

		public Stage SubStage
		{
			get
			{
				var tt = Context.mge;
				if (tt == null)
				{
					return null;
				}
				if (Context.mge.Count == 0)
				{
					return null;
				}
				if (_subStage == null)
				{
					var subStageId = _SubStageId;
					if (subStageId > -1)
					{
						// Same rule as Stage: -1 means none, and a missed lookup is retried on the
						// next get.
						_subStage = Context.mge.FirstOrDefault(a => a.ID == subStageId);
					}
				}
				return _subStage;
			}
			set
			{
				_SubStageId = value == null ? -1 : value.ID;
				_subStage = null;
			}
		}

		#region hidden

		private int _StageId
		{
			get { return Context.Status.dzl(Address + Schema.lsk.cju); }
			set { Context.Status.ear(value, Address + Schema.lsk.cju); }
		}

		private int _SubStageId
		{
			get { return Context.Status.dzl(Address + Schema.lsk.cjv); }
			set { Context.Status.ear(value, Address + Schema.lsk.cjv); }
		}

		#endregion

		public override string ToString()
		{
            var competitionName = Competition != null ? Competition.Name : string.Empty;
			// Empty strings replace missing names, so an unset competition, stage or substage
			// still yields text.
			var stageName =  Stage != null ? Stage.Name : string.Empty;
            var substageName = SubStage == null ? string.Empty : SubStage.Name;
            
			return $"{competitionName} {Ranking} ({stageName} - {substageName}) - {Value}";
		}
	}
}
