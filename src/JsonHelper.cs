/*
 * Wraps Newtonsoft.Json with one shared settings object, so JSON uses camelCase names, UTC ISO
 * dates and invariant culture, and keeps nulls and default values.
 */
using Norvatec.Licensing.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Globalization;
using System.Net.NetworkInformation;

internal class JsonHelper
{
    /// <summary>
    /// All three methods share this, so text written by Serialize reads back through Deserialize
    /// with the same names and date handling.
    /// </summary>
    private static JsonSerializerSettings _settings = new JsonSerializerSettings
    {
        DateFormatHandling = DateFormatHandling.IsoDateFormat,
        DateTimeZoneHandling = DateTimeZoneHandling.Utc,
        NullValueHandling = NullValueHandling.Include,
        DefaultValueHandling = DefaultValueHandling.Include,
        Formatting = Formatting.None,
        Culture = CultureInfo.InvariantCulture,
        ContractResolver = new DefaultContractResolver
        {
            NamingStrategy = new CamelCaseNamingStrategy()
        },
    };

    internal static string Serialize(object value)
    {
        return JsonConvert.SerializeObject(value, _settings);
    }
    /// <summary>
    /// The same settings with the given layout: Formatting.Indented writes one member a line, as
    /// the preset files are kept.
    /// </summary>
    internal static string Serialize(object value, Formatting formatting)
    {
        // The formatting argument takes precedence over the None set in the shared settings.
        return JsonConvert.SerializeObject(value, formatting, _settings);
    }
    internal static T Deserialize<T>(string json)
    {
        return JsonConvert.DeserializeObject<T>(json, _settings);
    }
}
