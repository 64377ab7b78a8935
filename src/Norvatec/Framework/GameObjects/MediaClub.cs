using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal class MediaClub : BaseObject
    {
        public MediaClub(Address addr, IGameEntity refs) : base(addr, refs)
        {
        }

        public Club Club
        {
            // The club is matched by ID against Context.Clubs, re-reading the stored ID for each
            // candidate. It is null when no club matches.
            get { return Context.Clubs.Find(c => c.ID == Context.Status.ReadInt32(Address + FieldOffsets2.MediaClubAddresses.ClubBeginning)); }

            set
            {
                if (value != null)
                {
                    // The ID goes into two consecutive int slots, while the getter reads only the
                    // first. A null value leaves both slots unchanged.
                    Context.Status.WriteInt32(value.ID, Address + FieldOffsets2.MediaClubAddresses.ClubBeginning);
                    Context.Status.WriteInt32(value.ID, Address + FieldOffsets2.MediaClubAddresses.ClubBeginning + 4);
                }
            }
        }

        public string URL => Context.Status.ReadString(Address + FieldOffsets2.MediaClubAddresses.URL, true);

        public override string ToString()
        {
            // Without a URL only the club is shown, or an empty string if no club matches.
            if (string.IsNullOrEmpty(URL))
                return Club == null ? "" : Club.ToString();
            
            return $"{Club?.ToString() ?? ""} - {URL}";
        }
    }
}
