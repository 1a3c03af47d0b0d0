/*
 * Checks HTML encoding and decoding written to a TextWriter: round trips, decimal and hex numeric
 * references, unknown entities and null input.
 */
using System.IO;
using PCLWebUtility;
using Xunit;

public class WebUtilityTests
{
    static string Encode(string value)
    {
        var output = new StringWriter();
        WebUtility.HtmlEncode(value, output);
        return output.ToString();
    }

    static string Decode(string value)
    {
        var output = new StringWriter();
        WebUtility.HtmlDecode(value, output);
        return output.ToString();
    }

    [Fact]
    public void EncodeThenDecodeGivesTheTextBack()
    {
        string text = "<a href=\"x\">l'été & co</a>";
        // The apostrophe and é become the decimal references &#39; and &#233;, while <, >, double
        // quote and & use named entities.
        Assert.Equal("&lt;a href=&quot;x&quot;&gt;l&#39;&#233;t&#233; &amp; co&lt;/a&gt;", Encode(text));
        Assert.Equal(text, Decode(Encode(text)));
        Assert.Equal("& é é", Decode("&amp; &#233; &#xE9;"));
    }

    [Fact]
    public void UnknownReferenceStaysAsWritten()
    {
        // An unknown named reference is copied through unchanged, and null input writes nothing to
        // either writer.
        Assert.Equal("a &nosuch; b", Decode("a &nosuch; b"));
        Assert.Equal("", Encode(null) + Decode(null));
    }
}
