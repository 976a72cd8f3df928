/*
 * Converts IPAddress values to and from JSON strings for Newtonsoft.Json: CanConvert accepts
 * IPAddress and its subtypes, ReadJson parses the token's text, and WriteJson writes the address's
 * text form.
 */
using System;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace JsonConverters
{
    public class IPAddressConverter : JsonConverter
    {
        public override bool CanConvert(Type pObjectType)
        {
            if (typeof(IPAddress).IsAssignableFrom(pObjectType))
            {
                return true;
            }

            return false;
        }

        public override object ReadJson(JsonReader pReader, Type pObjectType, object pExistingValue, JsonSerializer pSerializer)
        {
            // Only the exact IPAddress type is read; any other requested type, including a subtype
            // that CanConvert accepts, throws below.
            if (pObjectType == typeof(IPAddress))
            {
                string passedIPAddressString = JToken.Load(pReader).ToString();
                IPAddress ipAddress = null;
                // Unparseable text such as "abc" returns null rather than throwing.
                if (!IPAddress.TryParse(passedIPAddressString, out ipAddress))
                {
                    ipAddress = null;
                }
                return ipAddress;
            }
            throw new NotImplementedException();
        }

        public override void WriteJson(JsonWriter pWriter, object pValue, JsonSerializer pSerializer)
        {
            if(pValue is IPAddress)
            {
                JToken.FromObject(pValue.ToString()).WriteTo(pWriter);
                return;
            }
            throw new NotImplementedException();
        }
    }
}
