using System;
using System.Collections;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Norvatec.Framework.Collections;
using Norvatec.Framework.ExposableProperties;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Settings.Exporters;

/// <summary>
/// The attributes of an export, read from its JSON: each property of the object is a node, an
/// object property holds its own properties ("Contract.Club").
/// </summary>
internal class JObjectPropertiesReader
{
    /// <summary>
    /// The export's attributes as a tree; the top nodes' paths start at their own names.
    /// </summary>
    public readonly StringTreeCollection src;

    public JObjectPropertiesReader(JObject json)
    {
        src = new StringTreeCollection();
        foreach (var property in json.Properties())
        {
            var node = new StringTreeCollection(property.Name);
            src.Children.AddLast(node);
            AddProperties(node, property.Value);
        }
    }

    /// <summary>
    /// The reader of what an export writes in a context: the JSON of a person (what players and
    /// staff share), as the JSON serializer lays a person out, one level into the objects it holds.
    /// </summary>
    public static implicit operator JObjectPropertiesReader(PropertiesBuilderContext context)
        => new JObjectPropertiesReader(Layout(typeof(Person), true));

    private static void AddProperties(StringTreeCollection node, JToken value)
    {
        if (value is JObject inner)
        {
            foreach (var property in inner.Properties())
            {
                AddProperties(node.AddChild(property.Name), property.Value);
            }
        }
    }

    private static JObject Layout(Type type, bool openObjects)
    {
        var json = new JObject();
        if (JsonSerializer.CreateDefault().ContractResolver.ResolveContract(type) is not JsonObjectContract contract)
        {
            return json;
        }

        foreach (var property in contract.Properties.Where(p => !p.Ignored && p.Readable))
        {
            var propertyType = property.PropertyType;
            bool isObject = propertyType.IsClass && propertyType != typeof(string) && !typeof(IEnumerable).IsAssignableFrom(propertyType);
            json[property.PropertyName] = openObjects && isObject ? Layout(propertyType, false) : JValue.CreateNull();
        }

        return json;
    }
}
