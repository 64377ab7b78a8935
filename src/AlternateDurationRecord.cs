/// <summary>
/// Loads attribute records with a fixed record length of 240.
/// </summary>
internal sealed class AlternateDurationRecord : AttributeRecordLoader
{
	internal AlternateDurationRecord(IPlatformContext context, RecordLayout layout) : base(context, layout)
	{
	}

	protected override int RecordLength => 240;
}
