// Stand-in for Microsoft.SmallBasic.Library's Mouse: the pointer as Windows Forms sees it.
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
    public static class Mouse
    {
        public static Primitive MouseX
        {
            get { return Control.MousePosition.X; }
        }

        public static Primitive MouseY
        {
            get { return Control.MousePosition.Y; }
        }

        public static Primitive IsLeftButtonDown
        {
            get { return (Control.MouseButtons & MouseButtons.Left) != 0 ? "True" : "False"; }
        }
    }
}
