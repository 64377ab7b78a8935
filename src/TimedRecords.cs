using System;

internal class TimedRecord
{
	private int _value;
	private DateTime _start;
	private DateTime _end;

	public int Value
	{
		get
		{
			return _value;
		}
		set
		{
			_value = value;
		}
	}


	public DateTime Start
	{
		get
		{
			return _start;
		}
		set
		{
			_start = value;
		}
	}


	public DateTime End
	{
		get
		{
			return _end;
		}
		set
		{
			_end = value;
		}
	}
}

internal class CountedTimestamp
{
	private int _amount;
	private DateTime _created;

	public int Amount
	{
		get
		{
			return _amount;
		}
		set
		{
			_amount = value;
		}
	}


	public DateTime Created
	{
		get
		{
			return _created;
		}
		set
		{
			_created = value;
		}
	}
}

internal class NameValuePair
{
	private string _key;
	private string _label;

	public string Key
	{
		get
		{
			return _key;
		}
		set
		{
			_key = value;
		}
	}


	public string Label
	{
		get
		{
			return _label;
		}
		set
		{
			_label = value;
		}
	}
}

internal class VersionedStamp
{
	private uint _id;
	private DateTime _opened;
	private DateTime _closed;
	private uint _flags;

	public uint Id
	{
		get
		{
			return _id;
		}
		set
		{
			_id = value;
		}
	}


	public DateTime Opened
	{
		get
		{
			return _opened;
		}
		set
		{
			_opened = value;
		}
	}


	public DateTime Closed
	{
		get
		{
			return _closed;
		}
		set
		{
			_closed = value;
		}
	}


	public uint Flags
	{
		get
		{
			return _flags;
		}
		set
		{
			_flags = value;
		}
	}
}

internal class SizeBounds
{
	private int _left;
	private int _top;
	private int _right;
	private int _bottom;

	public int Left
	{
		get
		{
			return _left;
		}
		set
		{
			_left = value;
		}
	}


	public int Top
	{
		get
		{
			return _top;
		}
		set
		{
			_top = value;
		}
	}


	public int Right
	{
		get
		{
			return _right;
		}
		set
		{
			_right = value;
		}
	}


	public int Bottom
	{
		get
		{
			return _bottom;
		}
		set
		{
			_bottom = value;
		}
	}
}

internal class IndexedTimestamp
{
	private int _index;
	private DateTime _stamp;

	public int Index
	{
		get
		{
			return _index;
		}
		set
		{
			_index = value;
		}
	}


	public DateTime Stamp
	{
		get
		{
			return _stamp;
		}
		set
		{
			_stamp = value;
		}
	}
}

internal class IntTriple
{
	private int _major;
	private int _minor;
	private int _build;

	public int Major
	{
		get
		{
			return _major;
		}
		set
		{
			_major = value;
		}
	}


	public int Minor
	{
		get
		{
			return _minor;
		}
		set
		{
			_minor = value;
		}
	}


	public int Build
	{
		get
		{
			return _build;
		}
		set
		{
			_build = value;
		}
	}
}

internal class SequencedTimestamp
{
	private int _sequence;
	private DateTime _moment;
	private int _extra;

	public int Sequence
	{
		get
		{
			return _sequence;
		}
		set
		{
			_sequence = value;
		}
	}


	public DateTime Moment
	{
		get
		{
			return _moment;
		}
		set
		{
			_moment = value;
		}
	}


	public int Extra
	{
		get
		{
			return _extra;
		}
		set
		{
			_extra = value;
		}
	}
}

internal static partial class DateHexEncoder
{
	internal static int PackYearAndDay(DateTime date)
	{
		// Year goes in the high 16 bits and day of year in the low 16 bits. For example, year 2
		// and day 3 give 0x00020003.
		return (date.Year << 16) | (date.DayOfYear & 65535);
	}

	internal static byte[] ToDateKeyBytes(DateTime date)
	{
		// DayOfYear counts from 1, so subtracting 1 stores the first day of the year as 0.
		ushort day = SwapInt16Bytes(date.DayOfYear - 1);
		ushort year = SwapInt16Bytes(date.Year);
		// ToString("X") drops leading zeros, so PadLeft keeps each value at exactly four hex
		// digits; for example 0xAB becomes "00AB".
		return gfy(day.ToString("X").PadLeft(4, '0') + year.ToString("X").PadLeft(4, '0'), false);
	}

	internal static byte[] EncodePair16(ushort first, ushort second)
	{
		first = SwapUInt16Bytes(first);
		second = SwapUInt16Bytes(second);
		return gfy(first.ToString("X").PadLeft(4, '0') + second.ToString("X").PadLeft(4, '0'), false);
	}

	internal static byte[] EncodeWords32(uint first, uint second)
	{
		first = SwapUInt32Bytes(first);
		second = SwapUInt32Bytes(second);
		// The first value is written twice, before and after the second, giving 24 hex digits in
		// total.
		return gfy(first.ToString("X").PadLeft(8, '0') + second.ToString("X").PadLeft(8, '0') + first.ToString("X").PadLeft(8, '0'), false);
	}

	internal static byte[] EncodeInt32(int value)
	{
		// Convert.ToUInt32 throws OverflowException for a negative value rather than
		// reinterpreting its bits.
		return EncodeUInt32(Convert.ToUInt32(value));
	}

	internal static byte[] EncodeUInt32(uint value)
	{
		value = SwapUInt32Bytes(value);
		return gfy(value.ToString("X").PadLeft(8, '0'), false);
	}

	internal static byte[] EncodeIntsWithState(int first, int second, int padBytes, out string mask)
	{
		return EncodeWithState(Convert.ToUInt32(first), Convert.ToUInt32(second), padBytes, out mask);
	}

	internal static byte[] EncodeWithState(uint first, uint second, int padBytes, out string mask)
	{
		string text;
		// The mask has one character per byte: 'x' for each of the fixed bytes and '?' for each
		// padding byte. With padBytes = 2 it is "xxxx??xxxx". Zero or negative padBytes gives
		// "xxxxxxxx".
		mask = "xxxx";
		for (int i = 1; i <= padBytes; i++)
		{
			mask = mask + "?";
		}
		mask = mask + "xxxx";
		first = SwapUInt32Bytes(first);
		second = SwapUInt32Bytes(second);
		if (padBytes <= 0)
		{
			text = first.ToString("X").PadLeft(8, '0') + second.ToString("X").PadLeft(8, '0');
		}
		else
		{
			int padding = 0;
			// The padding is written as padBytes zero bytes. With padBytes = 2 the text is 8 + 4 +
			// 8 = 20 hex digits.
			text = first.ToString("X").PadLeft(8, '0') + padding.ToString("X").PadLeft(padBytes * 2, '0') + second.ToString("X").PadLeft(8, '0');
		}
		return gfy(text, false);
	}

	public static ushort SwapInt16Bytes(int value)
	{
		// Convert.ToUInt16 throws OverflowException for values below 0 or above 65535.
		return SwapUInt16Bytes(Convert.ToUInt16(value));
	}

	public static ushort SwapShortBytes(short value)
	{
		return SwapUInt16Bytes(Convert.ToUInt16(value));
	}

	public static ushort SwapUInt16Bytes(ushort value)
	{
		// 0x1234 becomes 0x3412.
		return (ushort)(((value & 255) << 8) | ((value & 65280) >> 8));
	}

	internal static uint SwapUInt32Bytes(uint value)
	{
		// 0x12345678 becomes 0x78563412.
		return ((value & 255u) << 24) | ((value & 65280u) << 8) | ((value & 16711680u) >> 8) | ((value & 4278190080u) >> 24);
	}

	internal static ulong SwapUInt64Bytes(ulong value)
	{
		return ((value & 255uL) << 56) | ((value & 65280uL) << 40) | ((value & 16711680uL) << 24) | ((value & 4278190080uL) << 8) | ((value & 1095216660480uL) >> 8) | ((value & 280375465082880uL) >> 24) | ((value & 71776119061217280uL) >> 40) | ((value & 18374686479671623680uL) >> 56);
	}
}
