/*
 * Runs IPAddress values through IPAddressConverter with Json.NET. One test checks the exact JSON
 * text written, and the other checks reading, including text that is not an address.
 */
using System.Net;
using JsonConverters;
using Newtonsoft.Json;
using Xunit;

public class IPAddressConverterTests
{
    [Fact]
    public void WritesAddressesAsStrings()
    {
        IPAddress[] addresses = { IPAddress.Parse("203.0.113.7"), IPAddress.Parse("2001:db8::1"), IPAddress.Loopback };
        string json = JsonConvert.SerializeObject(addresses, new IPAddressConverter());
        Assert.Equal("[\"203.0.113.7\",\"2001:db8::1\",\"127.0.0.1\"]", json);
    }

    [Fact]
    public void ReadsStringsBackAndBadTextAsNull()
    {
        IPAddress[] addresses = JsonConvert.DeserializeObject<IPAddress[]>("[\"203.0.113.7\",\"2001:db8::1\",\"no address\"]", new IPAddressConverter());
        // The third element is expected to be null, with no exception thrown, because its text
        // does not parse as an address.
        Assert.Equal(new[] { IPAddress.Parse("203.0.113.7"), IPAddress.Parse("2001:db8::1"), null }, addresses);
    }
}
