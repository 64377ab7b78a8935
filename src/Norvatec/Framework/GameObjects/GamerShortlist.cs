using System;
using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Framework.GameObjects {
    internal class GamerShortlist : BaseObject {
        public GamerShortlist(Norvatec.Framework.IO.Address address, IGameEntity gameReaders) : base(address, gameReaders) {
            Address = address;
        }
        /// <summary>
        /// Matches the stored pointer against loaded staff addresses; yields null when no entry
        /// matches or the match is not a Gamer.
        /// </summary>
        internal Gamer Gamer {
            get {
                Norvatec.Framework.IO.Address address = Context.Status.ReadUInt32(Address + Schema.shortlist.Manager);
                return Context.Staff.FirstOrDefault(e => e.Address == address) as Gamer;
            }
        }
        internal string Name {
            get { return Context.Status.ReadString(Address + Schema.shortlist.Name, true); }
        }
        internal IEnumerable<Player> Players {
            get {
                Norvatec.Framework.IO.Address head = Context.Status.ReadUInt32(Address + Schema.shortlist.Head);
                int count = Context.Status.ReadListCount(Address + Schema.shortlist.Head, null);
                // A count above 100000 is treated as a bad read, and the list yields nothing
                // rather than walking that many slots.
                if (count > 100000) yield break;
                Norvatec.Framework.IO.Address position;
                for (int i = 0; i < count; i++) {
                    // Each slot is a 4-byte pointer whose target record is matched to a loaded
                    // player; unmatched records are skipped, so fewer than count players can come
                    // back.
                    position = Context.Status.ReadUInt32(head + Context.Status.UINT32_SIZE * i);
                    Norvatec.Framework.IO.Address record = Context.Status.ReadUInt32(position);
                    Player player = Context.Players.FirstOrDefault(e => e.RecordAddress == record);
                    if (player != null) yield return player;
                }
            }
        }
        /// <summary>
        /// Counting enumerates Players, so every call re-reads the whole list from memory.
        /// </summary>
        public override string ToString() {
            return string.Format("{0} has {1} players", Name, Players.Count());
        }
    }
}
