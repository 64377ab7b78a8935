/*
 * Contexts a properties builder may run in; Any is 0, the default.
 */
namespace Norvatec.Framework.ExposableProperties
{
    public enum PropertiesBuilderContext
    {
        Any = 0,
        Export = 1,
        Columns = 2,
        Freezer = 3,
        BulkExport = 4
    }
}
