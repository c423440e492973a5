/*
 * Maps a JSON document whose "ops" array holds entries with optional src/style attributes and an
 * "insert" value. The insert may be a plain value or an object. TryGetInsert turns an object
 * insert into one name/value pair by reading only its first property.
 */
using Newtonsoft.Json;

namespace LanvoBex.ShopApp.Models.Sales;

public class ProductDetailDescModel : IModel
{
    [JsonProperty("ops")] public List<DescOptionModel> Options { get; set; }
}

public class DescOptionModel
{
    [JsonProperty("attributes")] public DescAttributesDto Attributes { get; set; }
    [JsonProperty("insert")] public object Insert { get; set; }

    /// <summary>
    /// Returns false with v null when Insert is not a JObject, for example plain text, or when it
    /// is an empty object. For {"image":"a.jpg"} it gives the key "image" and the value "a.jpg".
    /// </summary>
    public bool TryGetInsert(out KeyValuePair<string, string>? v)
    {
        KeyValuePair<string, string>? result = null;
        var check = false;

        if (Insert is Newtonsoft.Json.Linq.JObject ins)
        {
            if (ins.First != null)
            {
                // The first property's value token is keyed by its JSON path, which for a
                // top-level property is the property name.
                var pair = ins.First!.ToDictionary(r => r.Path).First();
                result = new KeyValuePair<string, string>(pair.Key, pair.Value.ToString());
                check = true;
            }
        }

        v = result;
        return check;
    }
}

public class DescAttributesDto
{
    [JsonProperty("src")] public string Src { get; set; }
    [JsonProperty("style")] public string Style { get; set; }
}
