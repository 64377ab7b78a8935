/// <summary>
/// The same steps as its base; the reference table's entries lie at another index (136).
/// </summary>
internal partial class AttributeRecordWriter
{
	internal AttributeRecordWriter(IPlatformContext context, RecordLayout layout) : base(context, layout)
	{
	}
}
