using Newtonsoft.Json;

namespace LanvoBex.Mobile.Core.Json;

/// <summary>
/// Writes long values as JSON strings, so JavaScript readers keep numbers above 2^53 exact; reads
/// them back from strings or numbers.
/// </summary>
public class LongToStringConverter : JsonConverter
{
    public override bool CanConvert(Type objectType)
    {
        return objectType == typeof(long) || objectType == typeof(long?);
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        if (reader.TokenType == JsonToken.Null)
            return null;
        return Convert.ToInt64(reader.Value, System.Globalization.CultureInfo.InvariantCulture);
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        if (value == null)
        {
            writer.WriteNull();
            return;
        }

        writer.WriteValue(((long)value).ToString(System.Globalization.CultureInfo.InvariantCulture));
    }
}
