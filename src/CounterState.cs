/// <summary>
/// Count starts at 0, and any int, negative included, is accepted without checks.
/// </summary>
class CounterState
{
	// Fields declarations
	private int count;
	// Property declarations
	public int Count
	{
		get
		{
			return count;
		}

		set
		{
			count = value;
		}
	}
}
