/*
 * Reads and writes lists of preset actions as JSON with Newtonsoft.Json. Reading gives each array
 * element the concrete class whose simple name equals the element's "Type" property, among loaded
 * classes that implement IPresetAction. Writing emits the value's own JSON form.
 */
using Norvatec.Framework.Presets.Actions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

class PresetActionConverter : Newtonsoft.Json.JsonConverter
{
    /// <summary>
    /// The assembly list is taken once, when the class is initialized, but GetTypes runs again each
    /// time the query is enumerated.
    /// </summary>
    private static IEnumerable<Type> AllTypes = AppDomain.CurrentDomain.GetAssemblies().SelectMany(assembly => assembly.GetTypes());

    public override Boolean CanConvert(Type objectType)
    {
        // I know this would look ugly but I could not replace it with an Interface
        return objectType == typeof(List<IPresetAction>) || objectType == typeof(IEnumerable<IPresetAction>);
    }

    private static Type GetTypeByName(String typeName)
    {
        // Matching is on the simple Name, case-sensitive; if two classes share a name, the first
        // found wins, and no match gives null.
        return AllTypes.Where(t => typeof(IPresetAction).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface && t.Name.Equals(typeName)).FirstOrDefault();
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        List<IPresetAction> list = new List<IPresetAction>();
        // Any token other than an array start yields an empty list.
        if (reader.TokenType == JsonToken.StartArray)
        {
            foreach (JToken token in JArray.Load(reader))
            {
                var discriminator = token["Type"].Value<String>();
                var type = GetTypeByName(discriminator);
                // Elements whose type name matches no class are left out of the result.
                if (type != null)
                    list.Add((IPresetAction)token.ToObject(type, serializer));
            }
        }

        return list;
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        JToken.FromObject(value).WriteTo(writer);
    }
}
