// Stand-in for Prime31's JsonExtensions, which no registry serves: hands the work to System.Text.Json.
// Objects come back as Dictionary<string,object>, arrays as List<object>, whole numbers as long.
using System.Collections.Generic;
using System.Text.Json;

namespace Prime31
{
    public static class JsonExtensions
    {
        public static string toJson(object obj) => JsonSerializer.Serialize(obj);

        // Null when the text is not a JSON object.
        public static Dictionary<string, object> dictionaryFromJson(string json) => parse(json) as Dictionary<string, object>;

        // Null when the text is not a JSON array.
        public static List<object> listFromJson(string json) => parse(json) as List<object>;

        static object parse(string json)
        {
            try
            {
                using (JsonDocument document = JsonDocument.Parse(json ?? ""))
                    return toObject(document.RootElement);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        static object toObject(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    var dict = new Dictionary<string, object>();
                    foreach (JsonProperty property in element.EnumerateObject())
                        dict[property.Name] = toObject(property.Value);
                    return dict;
                case JsonValueKind.Array:
                    var list = new List<object>();
                    foreach (JsonElement item in element.EnumerateArray())
                        list.Add(toObject(item));
                    return list;
                case JsonValueKind.String:
                    return element.GetString();
                case JsonValueKind.Number:
                    return element.TryGetInt64(out long whole) ? whole : (object)element.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }
    }
}
