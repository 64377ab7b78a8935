/*
 * Reads and writes an XML file whose root record element holds a list of record entries, each
 * mapping a from path to a to path. ReadRecords turns the entries into RecordItem objects and
 * returns an empty list on a missing file, a missing list or any exception. WriteRecords rebuilds
 * the whole file from a list, with fixed preload and amap flags set to false.
 */
using System.IO;
using System.Text;
using System.Xml.Linq;

namespace Norvatec.Framework.FMConfig;

public class FMGraphicsConfigFile : IFMGraphicsConfigFile
{
        public List<RecordItem> ReadRecords(string filePath)
    {
        try
        {

            if (File.Exists(filePath))
            {
                // XDocument.Element finds the root only if it is named record, and the first list
                // child is used whatever its id.
                var recordsYear = XDocument.Load(filePath).Element("record")?.Element("list");

                if (recordsYear != null)
                {
                    var records = new List<RecordItem>();

                    foreach (var recordYear in recordsYear.Elements("record"))
                    {
                        var from = recordYear.Attribute("from")?.Value;
                        var to = recordYear.Attribute("to")?.Value;

                        var item = new RecordItem(from, to);
                        records.Add(item);
                    } // foreach

                    return records;
                } // records != null
            } // file exists

            return new List<RecordItem>();
        }
        catch (Exception ex)
        {
            Px.Logger.Error(ex);
            return new List<RecordItem>();
        }
    }

    public void WriteRecords(string filePath, List<RecordItem> records)
    {
        using TextWriter stream = new StreamWriter(filePath, false, Encoding.UTF8);

        stream.WriteLine("<record>");
        stream.WriteLine("");
        stream.WriteLine("\t<boolean id=\"preload\" value=\"false\"/>");
        stream.WriteLine("");
        stream.WriteLine("\t<boolean id=\"amap\" value=\"false\"/>");
        stream.WriteLine("");
        stream.WriteLine("\t<list id=\"maps\">");

        foreach (var recordsYear in records)
        {
            // From is written with forward slashes and without one leading slash, so
            // \graphics\a.png becomes graphics/a.png. Both attributes are XML-escaped.
            var from = recordsYear.From.Replace("\\", "/");

            if (from.StartsWith("/"))
            {
                from = from.Substring(1, from.Length - 1);
            }

            stream.WriteLine($"\t\t<record from=\"{System.Security.SecurityElement.Escape(from)}\" to=\"{System.Security.SecurityElement.Escape(recordsYear.To)}\"/>");
        }

        stream.WriteLine("\t</list>");
        stream.WriteLine("");
        stream.WriteLine("</record>");

        stream.Close();
    }
}
