using System.Collections.Generic;

internal partial class AttributeRecordLoader
{
	/// <summary>
	/// Starts the version's tables afresh for the game's pointer width and forgets any record of
	/// an earlier read, before the script lays the tables out.
	/// </summary>
	private void BuildState()
	{
		Context = new GameIdTable(!Host.Lifecycle.Target.Is32Bit);
		Records = new List<RelativePointer>();
		CurrentRecord = null;
	}
}
