/*
 * Holds one DateTime, read and written through Timestamp unchecked.
 */
using System;

class TimestampHolder
{
	// Fields declarations
	private DateTime timestamp;
	// Property declarations
	public DateTime Timestamp
	{
		get
		{
			return timestamp;
		}

		set
		{
			timestamp = value;
		}
	}
}
