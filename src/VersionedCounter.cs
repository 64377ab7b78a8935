/*
 * Adds an int Version to HexEncodedId; the constructor copies Version, still zero, into Id.
 */
using System;

class VersionedCounter : HexEncodedId
{
	// Fields declarations
	private int version;
	// Property declarations
	public int Version
	{
		get
		{
			return version;
		}

		set
		{
			version = value;
		}
	}

	// Constructors
	public VersionedCounter()
	{
		Id = Version;
		return;
	}
}
