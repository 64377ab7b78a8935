/*
 * Holds one row of a stage's prize table, a finishing position and its prize amount, and each
 * value raises change notifications through the base setter.
 */
namespace Norvatec.Mvvm.ViewModels.Competitions.PrizeMoney
{
	class PrizeMoneyItemViewModel : ViewModel
	{
		public PrizeMoneyItemViewModel(int poistion, long prize) : base(false)
		{
			Position = poistion;
			Prize = prize;
		}

		private int position;
		public int Position
		{
			get
			{
				return position;
			}
			set
			{
				RaiseAndSetIfChanged(ref position, value);
			}
		}

		private long prize;
		public long Prize
		{
			get
			{
				return prize;
			}
			set
			{
				RaiseAndSetIfChanged(ref prize, value);
			}
		}
	}
}
