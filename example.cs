/*
 * Writes one IPv4 and one IPv6 address to JSON through the converter and reads the array back with
 * the same converter. It then shows what text that is not an address turns into.
 */
#:project src/tests/JsonConverters
#:property Nullable=disable
using System;
using System.Net;
using JsonConverters;
using Newtonsoft.Json;

IPAddressConverter converter = new IPAddressConverter();
string json = JsonConvert.SerializeObject(new[] { IPAddress.Parse("203.0.113.7"), IPAddress.Parse("2001:db8::1") }, converter);
Console.WriteLine(json);
foreach (IPAddress address in JsonConvert.DeserializeObject<IPAddress[]>(json, converter))
{
    Console.WriteLine(address);
}
// The null check on the next line covers a read that yields no address.
IPAddress bad = JsonConvert.DeserializeObject<IPAddress>("\"not an address\"", converter);
Console.WriteLine("\"not an address\" reads as " + (bad == null ? "null" : bad.ToString()));
