using System;
using System.IO;
using System.Xml;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

internal partial class FreezeManager
{
    /// <summary>
    /// The loaded player (a player-staff included) whose record is at address; null when none is.
    /// </summary>
    private static Player GetPlayerAt(Address address)
    {
        return ReadApi?.Players?.Find(p => p.Address == address);
    }

    /// <summary>
    /// Player counterpart of the PlayerStaff loader: applies one stored snapshot to the live player.
    /// Errors are only logged.
    /// </summary>
    private void LoadFromMemoryStreamToPlayer(MemoryStream o, Player player)
    {
        try
        {
            foreach (XmlNode child in ReadSnapshotNodes(o))
                LoadFromNodeToPlayer(child, ref player, AppPaths.Current.FreezeAttributesCanIncrease);
        }
        catch (Exception ex)
        {
            FrameworkLog.GeneralLogger.Error(ex);
        }
    }

    /// <summary>
    /// The top-level nodes of a stored snapshot. The stream is rewound first, since each pass
    /// reads the same stream again.
    /// </summary>
    private static XmlNodeList ReadSnapshotNodes(MemoryStream o)
    {
        var document = new XmlDocument();
        o.Position = 0;
        document.Load(o);
        return document.DocumentElement.ChildNodes;
    }

    /// <summary>
    /// Takes the player or staff snapshot that fits the person.
    /// </summary>
    private void CreateSnapshot(Person person)
    {
        if (person is Player player)
        {
            CreateSnapshot(player);
        }
        else if (person is Staff staff)
        {
            CreateSnapshot(staff);
        }
    }
}
