/*
 * Reads and writes DateOnly values as JSON strings in the fixed yyyy-MM-dd layout for
 * Newtonsoft.Json.
 */
using Newtonsoft.Json;
using System;

namespace PRINEDEX.Helpers.Converters
{
    public class DateOnlyJsonConverter : JsonConverter<DateOnly>
    {
        private const string Format = "yyyy-MM-dd"; // format, w którym API przesyła/zwraca datę

        public override DateOnly ReadJson(JsonReader reader, Type objectType, DateOnly existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // A null token, or any string not in exactly this layout, throws instead of yielding a
            // default value.
            return DateOnly.ParseExact((string)reader.Value, Format);
        }

        public override void WriteJson(JsonWriter writer, DateOnly value, JsonSerializer serializer)
        {
            writer.WriteValue(value.ToString(Format));
        }
    }
}
