/*
 * Converts a sequence of (Guid, index) pairs to and from JSON of the form
 * {"entries":[{"id":"…","index":n},…]}. ESSourceInfoRoot is the wrapper whose Entries property
 * becomes the "entries" array, and SourceInfoEntryConverter writes and reads each pair as an
 * object with exactly an id string and an index number. Serialize, SerializeToString and
 * Deserialize all use one shared options instance that registers this converter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace AX.Welrator.OMS.Utils.ESSourceInfo
{
    /// <summary>Handler to serialize and deserialize </summary>
    public static class ESSourceInfoMap
    {
        /// <summary>Serializes ES source-information id map as UTF8 byte data</summary>
        public static byte[] Serialize(IEnumerable<(Guid, uint)> idMap)
        {
            // Produces the same JSON text as SerializeToString, encoded as UTF-8 bytes, which is
            // the form ESSourceInfoAccessor later reads back from container slot 0.
            return JsonSerializer.SerializeToUtf8Bytes(new ESSourceInfoRoot(idMap), SerializerOptions);
        }

        public static string SerializeToString(IEnumerable<(Guid, uint)> idMap)
        {
            return JsonSerializer.Serialize(new ESSourceInfoRoot(idMap), SerializerOptions);
        }

        /// <summary>Deserializes ES source-information id map from UTF8 byte data</summary>
        public static IEnumerable<(Guid, uint)> Deserialize(byte[] jsonUtf8Bytes)
        {
            // Any entry that breaks the converter's strict layout throws, either as JsonException
            // or, for a bad Guid or number, as FormatException. ESSourceInfoAccessor catches both
            // and treats them as no directory.
            return JsonSerializer.Deserialize<ESSourceInfoRoot>(jsonUtf8Bytes, SerializerOptions).Entries;
        }

        private static JsonSerializerOptions CreateSerializeOptions()
        {
            return new JsonSerializerOptions
            {
                Converters = { new SourceInfoEntryConverter() }
            };
        }
        /// <summary>
        /// The options are created once at type initialization. Without this converter,
        /// System.Text.Json ignores the tuple's Item1 and Item2 fields by default and would write
        /// each entry as an empty object.
        /// </summary>
        private static JsonSerializerOptions SerializerOptions { get; } = CreateSerializeOptions();
    }

    /// <summary>
    /// The ES source information data type that contains the data and the mapping to the index
    /// </summary>
#pragma warning disable SA1402 // File may only contain a single class
    internal class ESSourceInfoRoot
#pragma warning restore SA1402 // File may only contain a single class
    {
        /// <summary>
        /// The serializer uses this parameterless constructor. Entries starts empty, so JSON
        /// without an "entries" property deserializes to an empty sequence rather than null.
        /// </summary>
        public ESSourceInfoRoot() : this(Enumerable.Empty<(Guid, uint)>())
        {
        }

        internal ESSourceInfoRoot(IEnumerable<(Guid, uint)> entries)
        {
            Entries = entries;
        }

        /// <summary>
        /// On reading, the serializer fills this with a list built from the array. On writing, it
        /// enumerates whatever sequence was passed to the constructor, so a lazy query runs only at
        /// that point.
        /// </summary>
        [JsonPropertyName("entries")]
        public IEnumerable<(Guid, uint)> Entries { get; set; }
    }

    internal sealed class SourceInfoEntryConverter : JsonConverter<(Guid, uint)>
    {
        public override bool CanConvert(Type typeToConvert)
        {
            return typeToConvert == typeof((Guid, uint));
        }

        public override (Guid, uint) Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // CanConvert already restricts the converter to this tuple type, so this guard matters
            // only for direct calls.
            if (typeToConvert != typeof((Guid, uint))) throw new ArgumentException(nameof(typeToConvert));

            // Names are case-sensitive and must come in the order id, then index, with nothing
            // else. For example, {"index":2,"id":"…"} fails at the first name check.
            if (reader.TokenType != JsonTokenType.StartObject) throw new JsonException();

            /////////// "id":
            reader.Read();
            if (reader.TokenType != JsonTokenType.PropertyName) throw new JsonException();

            string name = reader.GetString();
            if (name != "id")
                throw new JsonException("Expected property-name: \"id\" but received: " + name);

            /////////// Guid (as string)
            reader.Read();
            if (reader.TokenType != JsonTokenType.String) throw new JsonException("Expected string but received " + reader.TokenType + " instead!");

            // A string that is not a valid Guid throws FormatException here, not JsonException.
            var id = Guid.Parse(reader.GetString());


            /////////// "index":
            reader.Read();
            if (reader.TokenType != JsonTokenType.PropertyName) throw new JsonException("Expected property-name but received " + reader.TokenType + " instead!");

            name = reader.GetString();
            if (name != "index")
                throw new JsonException("Expected property-name: \"index\" but received: " + name);

            /////////// Index (as number)
            reader.Read();
            if (reader.TokenType != JsonTokenType.Number) throw new JsonException("Expected number but received " + reader.TokenType + " instead!");

            // GetUInt32 throws FormatException for values outside the uint range or with a
            // fraction, such as -1, 4294967296 or 1.5.
            uint index = reader.GetUInt32();

            reader.Read();
            // The object must close right after index, so a third property is rejected.
            if (reader.TokenType != JsonTokenType.EndObject) throw new JsonException();

            return (id, index);
        }

        /// <summary>
        /// Writes in the same id-then-index order that Read requires, so the output of Serialize
        /// round-trips through Deserialize.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, (Guid, uint) entry, JsonSerializerOptions options)
        {
            writer.WriteStartObject();
            writer.WriteString("id", entry.Item1);
            writer.WriteNumber("index", entry.Item2);
            writer.WriteEndObject();
        }
    }
}
