// Stand-in for Microsoft.SmallBasic.Library's Internal.SmallBasicApplication: starts and ends the program.
namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        public static void BeginProgram()
        {
            GraphicsWindow.Start();
        }

        public static void EndProgram()
        {
            if (GraphicsWindow.Shown)
            {
                GraphicsWindow.Closed.WaitOne();
            }
        }
    }
}
