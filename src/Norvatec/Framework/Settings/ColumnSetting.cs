/*
 * Describes one displayed column: a property path, an optional display name, whether it is
 * editable, a value converter and a string format.
 */
using System;

namespace Norvatec.Framework.Settings;

public class ColumnSetting
{
    public ColumnSetting()
    {

    }

    public ColumnSetting(string name, string path, bool isWritable, ColumnConverter converter, ColumnStringFormat stringFormat)
    {
        Name = name;
        Path = path;
        IsWritable = isWritable;
        Converter = converter;
        StringFormat = stringFormat;
    }

    /// <summary>
    /// Leaves Name null and always sets StringFormat to Auto.
    /// </summary>
    public ColumnSetting(string path, bool isWritable = false, ColumnConverter converter = ColumnConverter.None)
    {
        Path = path;
        StringFormat = ColumnStringFormat.Auto;
        IsWritable = isWritable;
        Converter = converter;
    }

    public string Name { get; set; }

    public string Path { get; set; }

    public bool IsWritable { get; set; }

    public ColumnConverter Converter { get; set; }

    public ColumnStringFormat StringFormat { get; set; }

    /// <summary>
    /// Lists and debuggers show the column by its path.
    /// </summary>
    public override string ToString()
    {
        return Path;
    }
}
