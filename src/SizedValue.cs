/// <summary>
/// An offset kept with the type of the value found there; layouts assign it from plain numbers.
/// </summary>
internal readonly struct SizedValue<T>
{
	private readonly int value;

	private SizedValue(int value)
	{
		this.value = value;
	}

	public static explicit operator SizedValue<T>(int value)
	{
		return new SizedValue<T>(value);
	}
}
