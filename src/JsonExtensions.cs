using Newtonsoft.Json;

/// <summary>
/// The JSON of the rating settings files: an object written whole, and a file's text read onto an
/// object that already exists.
/// </summary>
internal static class JsonExtensions
{
    internal static string SerializeToJson(this object value, Formatting formatting)
    {
        return JsonConvert.SerializeObject(value, formatting);
    }

    internal static void DeserializeFrom(this string json, object target)
    {
        JsonConvert.PopulateObject(json, target);
    }
}
