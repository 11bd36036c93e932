// Stand-in for Microsoft.SmallBasic.Library's TextWindow: the program's console.
using System;

namespace Microsoft.SmallBasic.Library
{
    public static class TextWindow
    {
        private static bool written;

        public static void WriteLine(Primitive data)
        {
            written = true;
            Console.WriteLine(data);
        }

        public static void Clear()
        {
            // Does nothing when output is redirected; Small Basic's Clear clears the window.
            if (!Console.IsOutputRedirected)
            {
                Console.Clear();
            }
        }

        public static void PauseIfVisible()
        {
            if (written && !Console.IsInputRedirected)
            {
                Console.ReadKey(true);
            }
        }
    }
}
