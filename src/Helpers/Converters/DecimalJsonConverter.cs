using Newtonsoft.Json;
using System;

namespace PRINEDEX.Helpers.Converters
{
    public class DecimalJsonConverter : JsonConverter<decimal>
    {
        public override decimal ReadJson(JsonReader reader, Type objectType, decimal existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // A null or unparsable value reads as 0 instead of throwing. The text is parsed with
            // the current culture.
            return decimal.TryParse(reader.Value?.ToString() ?? "0", out var value) ? value : 0;
        }

        public override void WriteJson(JsonWriter writer, decimal value, JsonSerializer serializer)
        {
            writer.WriteValue(value);
        }
    }
}
