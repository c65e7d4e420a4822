/*
 * Builds a JavaScript snippet and runs it in the hosting page through Unity's
 * Application.ExternalEval. The snippet defines a global preroll callback that passes a page
 * element, the banner and the url to whatever invokes it, then loads an external script
 * asynchronously. The two public methods differ only in the element id they look up. Both run the
 * arguments through EscapeJs first, so the values can be spliced into single-quoted JavaScript
 * string literals.
 */
using System.Text;

namespace extrastrings
{
    public class extrastringsclass
    {
        public extrastringsclass()
        {
        }

//--------------------------------------------------------------------------------------------
        // Webgl extra javascript
        public void extra_strings_webgl(string banner, string url)
        {
            // Escaping has to happen before concatenation, because an unescaped quote in banner
            // would end the literal early and break the whole snippet.
            banner = EscapeJs(banner);
            url = EscapeJs(url);
            // The script sets the callback on window first. It then inserts an async script tag
            // before the page's first script, choosing http or https to match the page's own
            // protocol.
            UnityEngine.Application.ExternalEval(@"(function(w){var domElt = document.getElementById(""canvas"");
                    w.idnetPrerollCallback = function(callback){
						callback(domElt, '" + banner + @"', '" + url + @"');
					};
					
					var idnet = document.createElement('script');
					var s = document.getElementsByTagName('script')[0];
					var cdn = document.location.protocol === 'http:' ? 'http://cdn.id.net' : 'https://scdn.id.net';
					
					idnet.type = 'text/javascript';
					idnet.async = true;
					idnet.src = cdn + '/preloader/interstitial.js';
					s.parentNode.insertBefore(idnet, s);
				})(window);
                ");
         }


//--------------------------------------------------------------------------------------------
//Webplayer extra javascript

        public void extra_strings_webplayer(string banner, string url)
        {
            banner = EscapeJs(banner);
            url = EscapeJs(url);
            // add javascript as a string to the page.
            UnityEngine.Application.ExternalEval(@"(function(w){var domElt = document.getElementById(""unityPlayer"");
                    w.idnetPrerollCallback = function(callback){
						callback(domElt, '" + banner + @"', '" + url + @"');
					};
					
					var idnet = document.createElement('script');
					var s = document.getElementsByTagName('script')[0];
					var cdn = document.location.protocol === 'http:' ? 'http://cdn.id.net' : 'https://scdn.id.net';
					
					idnet.type = 'text/javascript';
					idnet.async = true;
					idnet.src = cdn + '/preloader/interstitial.js';
					s.parentNode.insertBefore(idnet, s);
				})(window);
                ");
        }

        // escape a value for use inside a single-quoted javascript string
        private static string EscapeJs(string value)
        {
            // A null value becomes an empty string, so the callback receives '' instead of the
            // call failing.
            if (value == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    // Each character is handled on its own, so the order of cases doesn't matter;
                    // for example it's becomes it\'s.
                    case '\\': sb.Append("\\\\"); break;
                    case '\'': sb.Append("\\'"); break;
                    case '"': sb.Append("\\\""); break;
                    // Raw line breaks are not allowed inside a JavaScript string literal, so they
                    // are written as escape sequences.
                    case '\r': sb.Append("\\r"); break;
                    case '\n': sb.Append("\\n"); break;
                    // Writing '<' as \x3C means a value such as </script> cannot close an
                    // enclosing script tag; it becomes \x3C/script>.
                    case '<': sb.Append("\\x3C"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }
    }
}
