using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;

/// <summary>
/// Adds the parts of the machine's identity to a collector, each read once (CachedComponent);
/// a part whose value cannot be read gives null.
/// </summary>
internal static class ComponentPipeline
{
    internal static ComponentCollector UseFormatter(ComponentCollector collector, IDescriptionBuilder formatter)
    {
        collector.Formatter = formatter;
        return collector;
    }

    internal static ComponentCollector UseDataFile(ComponentCollector collector, string dataFilePath)
    {
        collector.DataFilePath = dataFilePath;
        return collector;
    }

    internal static ComponentCollector AddPrimaryComponents(ComponentCollector collector)
    {
        return Add(collector, "MachineName", () => Environment.MachineName, true);
    }

    internal static ComponentCollector AddSecondaryComponents(ComponentCollector collector)
    {
        Add(collector, "ProcessorCount", () => Environment.ProcessorCount.ToString(), true);
        return Add(collector, "OSArchitecture", () => RuntimeInformation.OSArchitecture.ToString(), true);
    }

    internal static ComponentCollector AddWindowsComponents(ComponentCollector collector)
    {
        return Add(collector, "SystemDirectory", () => Environment.SystemDirectory, true);
    }

    /// <summary>
    /// The address of the first network adapter that has one (loopback and tunnels left out).
    /// </summary>
    internal static ComponentCollector AddBoardComponents(ComponentCollector collector)
    {
        return Add(collector, "MacAddress", () => NetworkInterface.GetAllNetworkInterfaces()
            .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
            .Select(n => n.GetPhysicalAddress().ToString())
            .FirstOrDefault(a => !string.IsNullOrEmpty(a)), true);
    }

    internal static ComponentCollector AddIdentityComponents(ComponentCollector collector)
    {
        return Add(collector, "UserName", () => Environment.UserName, true);
    }

    /// <summary>
    /// A GUID made on first use and kept in the data file, for machines whose other parts cannot
    /// be read.
    /// </summary>
    internal static ComponentCollector AddFallbackComponents(ComponentCollector collector)
    {
        return collector.Add(new CachedComponent(new MachineGuidComponent("MachineGuid", collector.DataFilePath)));
    }

    private static ComponentCollector Add(ComponentCollector collector, string name, Func<string> read, bool isCritical)
    {
        Func<string> safeRead = () =>
        {
            try
            {
                return read();
            }
            catch (Exception e)
            {
                collector.Logger?.LogWarning(e, e.Message);
                return null;
            }
        };

        return collector.Add(new CachedComponent(new DelegateComponent(name, safeRead, isCritical)));
    }
}
