using System;
using System.IO;
using System.Text;

/// <summary>
///   Uses a GUID, randomily generated on the first use and saved to disk afterwards
///   to identify a machine.
/// </summary>
class MachineGuidComponent : IItemDescriptor
{
	internal MachineGuidComponent(string name, string dataFilePath)
    {
        _name = name;
        _dataFilePath = dataFilePath;
    }

    public string Name2 { get => _name; }
    public bool IsPersistent { get => true; }

    string IItemDescriptor.Name => Name2;
    bool IItemDescriptor.IsEnabled => IsPersistent;

    public string GetValue()
    {
        // An existing file is never overwritten. If reading it fails, the result is null and no
        // new GUID is made.
        if (File.Exists(_dataFilePath))
        {
            try
            {
                byte[] bytes = File.ReadAllBytes(_dataFilePath);
                return Encoding.ASCII.GetString(bytes);
            }
            catch
            {
                return null;
            }
        }

        try
        {
            var guid = Guid.NewGuid(); 

            // Upper-case hyphenated form, 36 ASCII characters.
            string machineGuid = guid.ToString().ToUpper();

            byte[] bytes = Encoding.ASCII.GetBytes(machineGuid);

            // If the write fails, null is returned and the next call tries again with a fresh
            // GUID.
            File.WriteAllBytes(_dataFilePath, bytes);

            return machineGuid;
        }
        catch
        {
            // Voluntaroly doing really doing nothing
        }

        return null;
    }

    private readonly string _dataFilePath;
    private readonly string _name;
}
