/*
 * Reads RecordItem lists from a config file path and writes such a list back to a path.
 */
using Norvatec.Framework.GameObjects;
using System.Collections.Generic;

namespace Norvatec.Framework.FMConfig
{
    public interface IFMGraphicsConfigFile
    {
        List<RecordItem> ReadRecords(string filePath);
        void WriteRecords(string filePath, List<RecordItem> records);
    }
}
