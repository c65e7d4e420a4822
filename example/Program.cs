using System;
using extrastrings;

// A game's part: hands a preroll banner and url to the host page.
if (args.Length != 3 || (args[0] != "webgl" && args[0] != "webplayer"))
{
    Console.Error.WriteLine("usage: dotnet run --project example -- webgl|webplayer BANNER URL");
    return 1;
}
extrastringsclass extra = new extrastringsclass();
if (args[0] == "webgl")
{
    extra.extra_strings_webgl(args[1], args[2]);
}
else
{
    extra.extra_strings_webplayer(args[1], args[2]);
}
return 0;
