/*
 * Serializable settings, rooted at an XML element named Config, hold the ids of frozen players and
 * frozen staff. Both lists start empty, and the setters let a serializer or a caller replace them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvatec.Framework.Freezer
{
    [Serializable]
    [XmlRoot("Config")]
    public class FreezerConfig
    {
        private List<int> frozenPlayers;
        private List<int> frozenStaff;

        public FreezerConfig()
        {
            frozenPlayers = new List<int>();
            frozenStaff = new List<int>();
        }

        public List<int> FrozenPlayers
        {
            get => frozenPlayers;
            set => frozenPlayers = value;
        }

        public List<int> FrozenStaff
        {
            get => frozenStaff;
            set => frozenStaff = value;
        }
    }
}
