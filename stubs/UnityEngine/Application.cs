// Stand-in for the Unity engine, which is not rebuilt here. It holds only the member that
// extrastringsclass calls.
using System;

namespace UnityEngine
{
    public class Application
    {
        // Writes the script to standard output: the script that a Unity web build would hand
        // its host page to run.
        public static void ExternalEval(string script)
        {
            Console.WriteLine(script);
        }
    }
}
