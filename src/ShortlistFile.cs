/*
 * Holds a shortlist's name, description, handler and length, and moves it to and from files or
 * streams through ArchiveReader. Loading reads the header straight from a file, while disk and
 * memory saves both go through SaveToStream.
 */
using System.IO;

/// <summary>
/// Represents a shortlist file
/// </summary>
internal class ShortlistFile
{
	private string name;
	private string description;
	private string handler;
	private long length;

	public string Name
	{
		get { return name; }
		set { name = value; }
	}
	public string Description
	{
		get { return description; }
		set { description = value; }
	}
	public string Handler
	{
		get { return handler; }
		set { handler = value; }
	}
	public long Length
	{
		get { return length; }
		set { length = value; }
	}

	/// <summary>
	/// Reads a shortlist file.
	/// </summary>
	public static ShortlistFile LoadFromFile(string path)
	{
		var serializer = new ArchiveReader();
		using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read))
		{
			return serializer.ReadHeader(fs);
		}
	}

	internal void SaveToFile(string path)
	{
		// FileMode.Create truncates an existing file, so a save replaces it whole.
		using (var fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
		{
			this.SaveToStream(fs);
		}
	}

	internal void SaveToStream(Stream stream)
	{
		var serializer = new ArchiveReader();
		// Every save passes this same literal, whatever the Handler property holds.
		serializer.Write(this, stream, "PLAYER_SHORTLIST_TYPE_HANDLER");
	}

	internal Stream ToStream()
	{
		MemoryStream ms = new MemoryStream();
		this.SaveToStream(ms);
		return ms;
	}
}
