namespace Norvatec.Framework.IO.Http.API.Models
{
    /// <summary>
    /// Account profile fields; none has a default, so each may be null.
    /// </summary>
    public class UserInfo
    {
        public string Name { get; set; }

        public string Email { get; set; }

        public string Title { get; set; }

        public string PhotoUrl { get; set; }

        public string ProfileUrl { get; set; }
    }
}
