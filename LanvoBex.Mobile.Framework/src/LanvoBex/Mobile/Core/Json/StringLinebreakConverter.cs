using Newtonsoft.Json;

namespace LanvoBex.Mobile.Core.Json;

/// <summary>
/// Writes strings with their line breaks escaped once more ("\n" as the two characters \ and n),
/// for JSON that is unescaped once more before JavaScript reads it (iOS script evaluation).
/// </summary>
public class StringLinebreakConverter : JsonConverter
{
    public override bool CanRead => false;

    public override bool CanConvert(Type objectType)
    {
        return objectType == typeof(string);
    }

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        throw new NotSupportedException();
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        writer.WriteValue(((string)value)?.Replace("\r", "\\r").Replace("\n", "\\n"));
    }
}
