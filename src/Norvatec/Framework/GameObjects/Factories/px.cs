using Norvatec.Framework.Logging;

namespace Norvatec.Framework.GameObjects.Factories;

/// <summary>
/// The log of the object factories under the short names they use: the program's general log.
/// </summary>
internal static class px
{
    internal static IFmrteLogger sef => FrameworkLog.GeneralLogger;
}
