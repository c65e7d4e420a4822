/*
 * Each test runs an extrastringsclass method, captures the script it prints, and checks that the
 * script looks up the expected page element and passes the banner and url to callback as
 * single-quoted arguments.
 */
using System;
using System.IO;
using extrastrings;
using Xunit;

public class ExtraStringsTests
{
    // Runs a job and returns the script that the Unity stand-in printed for the page.
    private static string Script(Action<extrastringsclass> job)
    {
        TextWriter original = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            job(new extrastringsclass());
        }
        finally
        {
            // Restoring in finally keeps later output on the real console even when the job
            // throws.
            Console.SetOut(original);
        }
        return output.ToString();
    }

    [Fact]
    public void WebglHandsCanvasBannerAndUrlToCallback()
    {
        string script = Script(e => e.extra_strings_webgl("Top banner", "https://game.example/play"));
        Assert.Contains(@"document.getElementById(""canvas"")", script);
        Assert.Contains("callback(domElt, 'Top banner', 'https://game.example/play');", script);
        Assert.Contains("s.parentNode.insertBefore(idnet, s);", script);
    }

    [Fact]
    public void WebplayerHandsUnityPlayerBannerAndUrlToCallback()
    {
        string script = Script(e => e.extra_strings_webplayer("Top banner", "https://game.example/play"));
        Assert.Contains(@"document.getElementById(""unityPlayer"")", script);
        Assert.Contains("callback(domElt, 'Top banner', 'https://game.example/play');", script);
    }

    [Fact]
    public void QuotesBackslashLineBreaksAndTagsAreEscapedAndNullIsEmpty()
    {
        string script = Script(e => e.extra_strings_webgl("It's \"top\"\\\r\n</script>", null));
        // In this verbatim string a doubled quote is one quote, so the expected escapes are: \'
        // for an apostrophe, \" for a quote, \\ for a backslash, \r\n for the line break, and \x3C
        // for <. A null url is expected as ''.
        Assert.Contains(@"callback(domElt, 'It\'s \""top\""\\\r\n\x3C/script>', '');", script);
    }
}
