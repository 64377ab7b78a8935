/*
 * Holds one record's header values: an int identifier, a creation time and five bytes. Each
 * property reads or writes its field with no checks or conversion.
 */
using System;

class RecordHeader
{
	// Fields declarations
	private int identifier;
	/// <summary>
	/// Until set, CreatedAt is DateTime's default, DateTime.MinValue.
	/// </summary>
	private DateTime createdAt;
	private byte flags;
	private byte kind;
	private byte level;
	private byte status;
	private byte priority;
	// Property declarations
	public int Identifier
	{
		get
		{
			return identifier;
		}

		set
		{
			identifier = value;
		}
	}

	public DateTime CreatedAt
	{
		get
		{
			return createdAt;
		}
		set
		{
			createdAt = value;
		}
	}
	public byte Flags
	{
		get
		{
			return flags;
		}
		set
		{
			flags = value;
		}
	}
	public byte Kind
	{
		get
		{
			return kind;
		}
		set
		{
			kind = value;
		}
	}
	public byte Level
	{
		get
		{
			return level;
		}
		set
		{
			level = value;
		}
	}
	public byte Status
	{
		get
		{
			return status;
		}
		set
		{
			status = value;
		}
	}
	public byte Priority
	{
		get
		{
			return priority;
		}
		set
		{
			priority = value;
		}
	}
}
