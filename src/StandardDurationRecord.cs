/// <summary>
/// Writes attribute records with a fixed record length of 240.
/// </summary>
internal sealed class StandardDurationRecord : AttributeRecordWriter
{
	internal StandardDurationRecord(IPlatformContext context, RecordLayout layout) : base(context, layout)
	{
	}

	protected override int RecordLength => 240;
}
