/*
 * Newtonsoft.Json converter that writes a RegistryUser as an object holding only its Id and
 * UserName, so user references inside a serialized graph stay small. It only writes: reading
 * throws NotSupportedException.
 */
using Newtonsoft.Json;
using System;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;

namespace CaldeRa.Talmevik.Data.Common.DeletedItems
{
    public class RegistryUserConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // This is an exact type match, so a subclass of RegistryUser is not handled by this
            // converter.
            return (objectType == typeof(RegistryUser));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            RegistryUser user = (RegistryUser)value;
            writer.WriteStartObject();
            writer.WritePropertyName("Id");
            writer.WriteValue(user.Id);
            writer.WritePropertyName("UserName");
            writer.WriteValue(user.UserName);
            writer.WriteEndObject();
        }

    }
}
