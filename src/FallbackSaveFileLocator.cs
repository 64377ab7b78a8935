/*
 * Combines several save-file locators in order: the first valid one supplies the name, and the
 * whole counts as valid if any locator is.
 */
using System.Collections.Generic;
using System.Linq;

internal class FallbackSaveFileLocator : IEntityInfo
{
	private IEnumerable<IEntityInfo> __locators;

	public FallbackSaveFileLocator(IEnumerable<IEntityInfo> locators) =>
		__locators = locators;

	public string GetName()
	{
		foreach (var item in __locators)
			if (item.IsValid())
				return item.GetName();
		// An empty sequence, or one with no valid locator, yields an empty name.
		return string.Empty;
	}

	public bool IsValid() => __locators.Any(p => p.IsValid());
}
