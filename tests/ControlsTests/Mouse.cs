/*
 * Drives controls in tests without a real mouse. Each public helper calls Raise, which looks up a
 * protected On… handler on Control by name and invokes it on the given control with new
 * MouseEventArgs, so overrides in derived controls run as they would for a real event. Swipe
 * chains Down, four Moves and Up into one gesture.
 */
using System.Reflection;
using System.Windows.Forms;

namespace ControlsTests
{
    /// <summary>
    /// Raises a control's mouse events as the mouse over it would.
    /// </summary>
    static class Mouse
    {
        /// <summary>
        /// The click count is always 1. An unknown method name makes GetMethod return null, and
        /// Invoke then throws.
        /// </summary>
        static void Raise(Control control, string method, MouseButtons button, int x, int y, int delta = 0)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(button, 1, x, y, delta) });
        }

        public static void Down(Control control, int x, int y) { Raise(control, "OnMouseDown", MouseButtons.Left, x, y); }
        public static void Move(Control control, int x, int y) { Raise(control, "OnMouseMove", MouseButtons.Left, x, y); }
        public static void Up(Control control, int x, int y) { Raise(control, "OnMouseUp", MouseButtons.Left, x, y); }
        /// <summary>
        /// Differs from Move only in that no button is held.
        /// </summary>
        public static void Hover(Control control, int x, int y) { Raise(control, "OnMouseMove", MouseButtons.None, x, y); }
        public static void Click(Control control, int x, int y) { Raise(control, "OnMouseClick", MouseButtons.Left, x, y); }
        public static void Wheel(Control control, int delta) { Raise(control, "OnMouseWheel", MouseButtons.None, 0, 0, delta); }

        /// <summary>
        /// Press, move in steps and release within a few milliseconds: a fast swipe.
        /// </summary>
        public static void Swipe(Control control, int x, int y, int dx, int dy)
        {
            Down(control, x, y);
            // Multiplying before dividing makes step 4 land exactly on dx: for x 50 and dx -30 the
            // moves go to 43, 35, 28 and 20.
            for (int step = 1; step <= 4; step++)
                Move(control, x + dx * step / 4, y + dy * step / 4);
            Up(control, x + dx, y + dy);
        }
    }
}
