// Stand-in for Microsoft.SmallBasic.Library's GraphicsWindow: one Windows Forms window on a UI thread
// of its own, painted from a bitmap that keeps what is drawn until Clear.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
    public static class GraphicsWindow
    {
        private static readonly object sync = new object();
        internal static readonly ManualResetEvent Closed = new ManualResetEvent(false);
        private static Window window;
        internal static bool Shown;
        private static Bitmap canvas = new Bitmap(1, 1);
        private static float fontSize = 12;
        private static string fontName = FontFamily.GenericSansSerif.Name;
        private static int left;
        private static int top;
        private static int repaintPending;

        private sealed class Window : Form
        {
            public Window()
            {
                DoubleBuffered = true;
                BackColor = Color.White;
                Text = "Game";
            }
        }

        internal static void Start()
        {
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                window = new Window();
                window.Paint += (sender, e) => { lock (sync) e.Graphics.DrawImage(canvas, 0, 0); };
                window.LocationChanged += (sender, e) => { left = window.Left; top = window.Top; };
                window.FormClosed += (sender, e) => { Closed.Set(); Environment.Exit(0); };
                // The handle lets the game thread Invoke on the window before it is shown.
                IntPtr handle = window.Handle;
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
        }

        private static void Show()
        {
            if (!Shown)
            {
                Shown = true;
                window.Invoke((Action)window.Show);
            }
        }

        private static void Draw(Action<Graphics> paint)
        {
            Show();
            lock (sync)
            {
                using (var graphics = Graphics.FromImage(canvas))
                {
                    paint(graphics);
                }
            }
            if (Interlocked.Exchange(ref repaintPending, 1) == 0)
            {
                window.BeginInvoke((Action)(() => { repaintPending = 0; window.Invalidate(); }));
            }
        }

        private static void Resize(int width, int height)
        {
            Show();
            window.Invoke((Action)(() =>
            {
                window.ClientSize = new Size(width, height);
                lock (sync)
                {
                    var resized = new Bitmap(width, height);
                    using (var graphics = Graphics.FromImage(resized))
                    {
                        graphics.Clear(Color.White);
                        graphics.DrawImage(canvas, 0, 0);
                    }
                    canvas = resized;
                }
            }));
        }

        public static Primitive Width
        {
            // Write-only here, like Height below; Small Basic's Width and Height can also be read.
            set { Resize((int)value.Number, canvas.Height); }
        }

        public static Primitive Height
        {
            set { Resize(canvas.Width, (int)value.Number); }
        }

        public static Primitive FontSize
        {
            set { fontSize = (float)value.Number; }
        }

        public static Primitive FontName
        {
            set { fontName = value.ToString(); }
        }

        public static Primitive Left
        {
            get
            {
                Show();
                return left;
            }
        }

        public static Primitive Top
        {
            get
            {
                Show();
                return top;
            }
        }

        public static void Clear()
        {
            // Always white here, where Small Basic clears to the window's BackgroundColor.
            Draw(graphics => graphics.Clear(Color.White));
        }

        public static void DrawBoundText(Primitive x, Primitive y, Primitive width, Primitive text)
        {
            Draw(graphics =>
            {
                using (var font = new Font(fontName, fontSize, GraphicsUnit.Pixel))
                {
                    // Always a black brush here, where Small Basic draws text with BrushColor.
                    graphics.DrawString(text.ToString(), font, Brushes.Black, new RectangleF((float)x.Number, (float)y.Number, (float)width.Number, canvas.Height));
                }
            });
        }

        public static void DrawRectangle(Primitive x, Primitive y, Primitive width, Primitive height)
        {
            // Always a one-pixel black pen here, where Small Basic uses PenColor and PenWidth.
            Draw(graphics => graphics.DrawRectangle(Pens.Black, (float)x.Number, (float)y.Number, (float)width.Number, (float)height.Number));
        }
    }
}
