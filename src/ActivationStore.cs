/*
 * Saves one activation response to a file for each software name under the user's application data
 * folder, as Base64 of its camelCase JSON, and keeps the last loaded or saved response in memory.
 * The constructor works out the folder and file name, creating the folder if needed, and then
 * loads the file once. After that, reads through the interface come from memory only. Saving and
 * deleting take a lock shared by every instance, and a failed load deletes the file through
 * IsActivated.
 */
using Norvatec.Licensing.Models;
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Runtime.InteropServices;

internal class ActivationStore : ILicenseStore
{
    /// <summary>
    /// Static, so saves, loads and deletes from all instances in the process wait on this one lock.
    /// </summary>
    private static readonly object _lock = new object();
    private readonly ILogger _logger;
    private readonly string _path = string.Empty;

    private ActivationSuccessResponse _activation;
    private string _encrypted = string.Empty;

    internal ActivationStore(ILogger logger, string software)
    {
        string path;

        _logger = logger;

        path = GetDataDirectory(software);
        
        _path = Path.Combine(path, GetFileName(software));

        // This is the only read from disk, so Get and GetSuccessResponse later see only this
        // result or what SetSuccessResponse stored.
        _activation = LoadActivation();
    }

    ActivationData? ILicenseStore.Get()
    {
        // Returns null when nothing was loaded or saved, or after IsActivated has cleared the
        // state.
        if ((_activation is object ? 1 : 0) == 0U)
        {
            return null;
        }

        return _activation.Activation;
    }

    ActivationSuccessResponse ILicenseStore.GetSuccessResponse()
    {
        return _activation;
    }

    void ILicenseStore.SetSuccessResponse(ActivationSuccessResponse value)
    {
        try
        {
            lock (_lock)
            {
                string json;
                string encoded;
                BinaryWriter writer;

                // BinaryWriter.Write(string) adds a length prefix before the Base64 text, and
                // LoadActivation's ReadString reads that same prefix back.
                json = JsonHelper.Serialize(value);

                encoded = StringEncodingExtensions.EncodeBase64(json);

                // FileMode.Create replaces any earlier file. Memory changes only after the write
                // succeeds, so a failed save keeps the old response, logs and rethrows.
                using (writer = new BinaryWriter(File.Open(_path, FileMode.Create)))
                {
                    writer.Write(encoded);

                    writer.Close();
                }

                _encrypted = json;

                _activation = value;
            }
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, exception.Message);

            throw;
        }
    }

    bool ILicenseStore.IsActivated()
    {
        lock (_lock)
        {
            try
            {
                // File.Delete does not throw for a missing file, so that case still returns true.
                // The finally block clears memory even when the delete fails.
                File.Delete(_path);

                return true;
            }
            catch (Exception exception)
            {
                _logger.LogError(exception, exception.Message);

                return false;
            }
            finally
            {
                _activation = null;

                _encrypted = null;
            }
        }
    }

    private ActivationSuccessResponse LoadActivation()
    {
        try
        {
            if (!File.Exists(_path))
            {
                return null;
            }

            lock (_lock)
            {
                string json = string.Empty;

                using (BinaryReader reader = new BinaryReader(File.Open(_path, FileMode.Open, FileAccess.Read)))
                {
                    json = reader.ReadString();

                    reader.Close();
                }

                // Keeps the decoded JSON text, the same form SetSuccessResponse stores in this
                // field.
                _encrypted = StringEncodingExtensions.DecodeBase64(json);

                return JsonHelper.Deserialize<ActivationSuccessResponse>(_encrypted);
            }
        }
        catch (FileNotFoundException)
        {
            return null;
        }
        catch (Exception exception)
        {
            ((ILicenseStore)this).IsActivated();

            // Any other failure, such as bad Base64 or JSON, has just deleted the file through
            // IsActivated, and the method then returns null.
            _logger.LogError(exception.Message, exception);
        }

        return null;
    }

    private string GetDataDirectory(string software)
    {
        string text;
        string path;

        text = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create);

        // A name containing the marker, in any letter case, is replaced by one fixed folder name:
        // one on Windows and a prefixed one on other systems.
        if (software.Contains("NORVATEC20", StringComparison.InvariantCultureIgnoreCase))
        {
            software = ((RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? 1 : 0) != 0 ? "NORVATEC20" : "iNORVATEC20");
        }

        path = Path.Combine(text, software);

        if ((Directory.Exists(path) ? 1 : 0) == 0U)
        {
            Directory.CreateDirectory(path);
        }

        return path;
    }

    private string GetFileName(string software)
    {
        // Uses the same match as GetDataDirectory, so every marked name shares one file. Other
        // names get the software name plus .dat.
        if (software.Contains("NORVATEC20", StringComparison.InvariantCultureIgnoreCase))
        {
            return "norvatec.dat";
        }

        return software + ".dat";
    } 
}
