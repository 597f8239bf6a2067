using Newtonsoft.Json;
using System;
using System.Globalization;

namespace PRINEDEX.Helpers.Converters
{
    public class DecimalJsonConverter : JsonConverter<decimal>
    {
        public override decimal ReadJson(JsonReader reader, Type objectType, decimal existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // A null or unparsable value reads as 0 instead of throwing. Numbers and text are read
            // with the invariant culture, as JSON writes them.
            return decimal.TryParse(Convert.ToString(reader.Value, CultureInfo.InvariantCulture), NumberStyles.Number, CultureInfo.InvariantCulture, out var value) ? value : 0;
        }

        public override void WriteJson(JsonWriter writer, decimal value, JsonSerializer serializer)
        {
            writer.WriteValue(value);
        }
    }
}
