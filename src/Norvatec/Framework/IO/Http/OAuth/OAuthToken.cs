using System;
using Newtonsoft.Json;

namespace Norvatec.Framework.IO.Http.OAuth
{
    public class OAuthToken
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("token_type")]
        public string TokenType { get; set; }

        [JsonProperty("expires_in")]
        public long ExpiresIn { get; set; }

        [JsonProperty("refresh_token")]
        public string RefreshToken { get; set; }

        [JsonProperty("scope")]
        public string Scope { get; set; }

        /// <summary>
        /// Not mapped from JSON; it stays at DateTime.MinValue until set, so HasExpired starts
        /// true.
        /// </summary>
        public DateTime AccessTokenExpireDate { get; set; }

        /// <summary>
        /// Compared with UtcNow, so the stored date must be UTC.
        /// </summary>
        public bool HasExpired => DateTime.UtcNow > AccessTokenExpireDate;
    }
}
