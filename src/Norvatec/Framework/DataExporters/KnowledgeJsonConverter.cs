/*
 * Serializes Knowledge objects into a flat JSON object holding the country's id and the value. It
 * is for export only: CanRead is false, so Json.NET deserializes the type without this converter.
 * Errors during writing are logged rather than thrown.
 */
using Norvatec.Framework.GameObjects;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace Norvatec.Framework.DataExporters;

public class KnowledgeJsonConverter : JsonConverter
{
    private readonly ILogger _logger;

    public KnowledgeJsonConverter(ILogger logger)
    {
        _logger = logger;
    }

    public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
    {
        try
        {
            // A value that is not a Knowledge writes nothing.
            if (value is Knowledge knowledge)
            {
                writer.WriteStartObject();

                // The property name is the literal dotted string Country.Id, not a nested object.
                writer.WritePropertyName("Country.Id");
                writer.WriteValue(knowledge.Country.Id);

                writer.WritePropertyName("Value");
                writer.WriteValue(knowledge.Value);

                writer.WriteEndObject();
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, ex.Message);
        }
    }

    public override object ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
    {
        throw new NotSupportedException("Unnecessary because CanRead is false. The type will skip the converter.");
    }

    public override bool CanRead => false;

    public override bool CanConvert(Type objectType)
    {
        return objectType == typeof(Knowledge);
    }
}
