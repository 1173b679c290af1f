/*
 * Tests GestureControl's page navigation and touch events on a form-hosted control whose home page
 * links to a right page and a lower page, each linked back. Every test gathers strings in one log
 * and compares their order, which checks both which events fire and whose handler runs first.
 * Input comes from shift commands, button and edge-bar clicks, and a Mouse helper that simulates
 * presses, moves, hovers, swipes and wheel turns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DaldaRex;
using Xunit;

namespace ControlsTests
{
    public class GestureControlTests
    {
        /// <summary>
        /// xUnit builds a fresh instance for each test, so each starts with a new form, control,
        /// linked pages and empty log; the client size is 8 px larger each way than the 625 x 415
        /// page surface.
        /// </summary>
        readonly Form form = new Form { ClientSize = new Size(633, 423) };
        readonly GestureControl control = new GestureControl();
        readonly GesturePage home = new GesturePage(), right = new GesturePage(), down = new GesturePage();
        readonly List<string> log = new List<string>();

        // Home has a page to its right and one below, each linked back. The page surface is
        // 625 x 415, so distances in events are thousandths of that.
        public GestureControlTests()
        {
            form.Controls.Add(control);
            home.NextRight = right;
            right.NextLeft = home;
            home.NextDown = down;
            down.NextUp = home;
            control.Pages.AddRange(new[] { home, right, down });
            control.HOME = home;
            control.SelectedPage = home;
        }

        Control Part(string name)
        {
            // Searches child controls at every depth by name; no match makes [0] throw, which
            // fails the test.
            return control.Controls.Find(name, true)[0];
        }

        [Fact]
        public void CommandsShiftAlongTheLinksAndNotify()
        {
            control.PageShiftStart += (NavigationDirection d, GesturePage from, GesturePage to, ref bool allow) => log.Add("control asks " + d);
            home.PageShiftStart += (NavigationDirection d, GesturePage to, ref bool allow) => log.Add("page asks");
            control.PageShifted += (d, from, to) => log.Add("control shifted from home " + (from == home));
            home.PageShifted += (d, to) => log.Add("page left for right " + (to == right));

            Assert.True(control.ShiftRight());
            Assert.Same(right, control.SelectedPage);
            // The control is asked first, then the page; then the control reports the shift, and
            // last the page that was left.
            Assert.Equal(new[] { "control asks Right", "page asks", "control shifted from home True", "page left for right True" }, log);

            // The right page has no NextRight, so the shift fails and the page stays.
            Assert.False(control.ShiftRight());
            Assert.True(control.ShiftLeft());
            Assert.True(control.ShiftDown());
            Assert.Same(down, control.SelectedPage);
            Assert.True(control.ShiftUp());
            Assert.Same(home, control.SelectedPage);
            // The result is ignored: this only moves off home so that ShiftHome has somewhere to
            // return from.
            control.ShiftRight();
            Assert.True(control.ShiftHome());
            Assert.Same(home, control.SelectedPage);
        }

        [Fact]
        public void HomeShowsWhenNoPageIsSelectedYet()
        {
            // No pages are added and none is selected, yet ShiftHome still shows HOME and reports
            // the previous page as null.
            var fresh = new GestureControl { HOME = new GesturePage() };
            fresh.PageShifted += (d, from, to) => log.Add(d + " from " + (from == null ? "no page" : "a page"));
            Assert.True(fresh.ShiftHome());
            Assert.Same(fresh.HOME, fresh.SelectedPage);
            Assert.Equal(new[] { "Home from no page" }, log);
        }

        [Fact]
        public void AVetoOnTheControlOrThePageKeepsThePage()
        {
            control.PageShifted += (d, from, to) => log.Add("shifted");
            home.PageShiftStart += (NavigationDirection d, GesturePage to, ref bool allow) => { log.Add("page asked"); allow = false; };
            // The page's veto stops the shift before the control reports it.
            Assert.False(control.ShiftRight());
            Assert.Equal(new[] { "page asked" }, log);

            control.PageShiftStart += (NavigationDirection d, GesturePage from, GesturePage to, ref bool allow) => allow = false;
            // With the control vetoing, the log shows that the page is not even asked: the
            // control's check comes first.
            Assert.False(control.ShiftDown());
            Assert.Same(home, control.SelectedPage);
            Assert.Equal(new[] { "page asked" }, log);
        }

        [Fact]
        public void EdgeBarsShowTheLinksAndShiftOnClick()
        {
            // Showing the form creates the handles and lays out the edge bars; right and bottom
            // are active because home links right and down.
            form.Show();
            Assert.Equal(control.ActiveBorderline, Part("panel_R").BackColor);
            Assert.Equal(control.ActiveBorderline, Part("panel_B").BackColor);
            Assert.Equal(control.InactiveBorderline, Part("panel_L").BackColor);
            Assert.Equal(control.InactiveBorderline, Part("panel_T").BackColor);

            // Thick bars are 12 px, Thin bars 4 px, and None hides them.
            control.BorderVisibility = GestureControl.BorderlineVisibility.Thick;
            Assert.Equal(12, Part("panel_L").Width);
            Assert.Equal(GestureControl.BorderlineVisibility.Thick, control.BorderVisibility);
            control.BorderVisibility = GestureControl.BorderlineVisibility.None;
            Assert.False(Part("panel_L").Visible);
            Assert.Equal(GestureControl.BorderlineVisibility.None, control.BorderVisibility);
            control.BorderVisibility = GestureControl.BorderlineVisibility.Thin;
            Assert.Equal(4, Part("panel_L").Width);

            // Two pixels in from the right edge falls within the 4 px right bar.
            Mouse.Click(control, control.Width - 2, 300);
            Assert.Same(right, control.SelectedPage);
            // On the right page only the left link exists, so the bar colours swap.
            Assert.Equal(control.ActiveBorderline, Part("panel_L").BackColor);
            Assert.Equal(control.InactiveBorderline, Part("panel_R").BackColor);
            form.Close();
        }

        [Fact]
        public void HoverShowsTheArrowsThatShiftAndHidesThemLater()
        {
            form.Show();
            Control arrows = Part("panel_Arrows");
            Assert.False(arrows.Visible);
            Mouse.Hover(control, 300, 300);
            Assert.True(arrows.Visible);
            ((Button)Part("button_NavDown")).PerformClick();
            Assert.Same(down, control.SelectedPage);
            ((Button)Part("button_NavHome")).PerformClick();
            Assert.Same(home, control.SelectedPage);

            DateTime shown = DateTime.Now;
            // DoEvents pumps messages so that a timer can hide the arrows. The loop gives up after
            // 5 s, and the arrows must stay more than 1.1 s after the clicks.
            while (arrows.Visible && DateTime.Now < shown.AddSeconds(5))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.False(arrows.Visible);
            Assert.True((DateTime.Now - shown).TotalSeconds > 1.1);
            form.Close();
        }

        [Fact]
        public void AFastSwipeIsAPageCommand()
        {
            control.GestureByMouseDrag += () => log.Add("drag");
            control.DebugWriteText += text => { if (text.StartsWith("Shift")) log.Add(text); };
            control.PageShifted += (d, from, to) => log.Add(d + " from home " + (from == home));
            control.TouchIsContent += () => log.Add("content");

            // The swipe moves from (400, 200) by (-200, 0): dragging left brings in the right
            // page. The debug text follows PageShifted, and TouchIsContent is not raised.
            Mouse.Swipe(home, 400, 200, -200, 0);
            Assert.Same(right, control.SelectedPage);
            Assert.Equal(new[] { "drag", "Right from home True", "Shift Right" }, log);
        }

        [Fact]
        public void DiagonalSwipesGoHomeOrRaiseExtensionsOnThePageFirst()
        {
            home.PageExtension += (NavigationDirection d, ref bool handled) => log.Add("page " + d);
            control.PageExtension += d => log.Add("control " + d);
            // Each diagonal is (±187, ±125), about 225 px. Up-right, down-right and down-left give
            // ExtTR, ExtBR and ExtBL, with the page handler first, and home stays selected.
            Mouse.Swipe(home, 200, 300, 187, -125);
            Mouse.Swipe(home, 200, 100, 187, 125);
            Mouse.Swipe(home, 400, 100, -187, 125);
            Assert.Equal(new[] { "page ExtTR", "control ExtTR", "page ExtBR", "control ExtBR", "page ExtBL", "control ExtBL" }, log);
            Assert.Same(home, control.SelectedPage);

            control.ShiftRight();
            Mouse.Swipe(right, 400, 300, -187, -125);
            Assert.Same(home, control.SelectedPage);
        }

        [Fact]
        public void ASlowDragIsContent()
        {
            control.TouchIsContent += () => log.Add("content");
            control.ContentShift += (target, angle, distance) => log.Add(target == home ? "shift " + angle + " " + distance : "other");
            control.TouchSteered += (s, p, angle, distance) => log.Add("steered");

            // The 200 ms pause before moving makes this a slow drag. The 100 px move is 100 / 625
            // of the page width, hence distance 160, and no steered entry is expected.
            Mouse.Down(home, 400, 200);
            Thread.Sleep(200);
            Mouse.Move(home, 350, 200);
            Mouse.Move(home, 300, 200);
            Mouse.Up(home, 300, 200);
            Assert.Same(home, control.SelectedPage);
            Assert.Equal(new[] { "content", "shift 0 160" }, log);
        }

        /// <summary>
        /// Starts at the rightmost point of a circle centred at (312, 207) with radius 150, then
        /// steps 10 degrees up to 460, a full turn plus 100 degrees. With y pointing down, sign 1
        /// turns clockwise on screen and -1 anticlockwise.
        /// </summary>
        void DrawCircle(GesturePage page, int sign)
        {
            Mouse.Down(page, 462, 207);
            for (int degrees = 10; degrees <= 460; degrees += 10)
            {
                double t = sign * degrees * Math.PI / 180;
                Mouse.Move(page, 312 + (int)(150 * Math.Cos(t)), 207 + (int)(150 * Math.Sin(t)));
            }
            Mouse.Up(page, 312 + (int)(150 * Math.Cos(sign * 460 * Math.PI / 180)), 207 + (int)(150 * Math.Sin(sign * 460 * Math.PI / 180)));
        }

        [Fact]
        public void ACircleRaisesGestureCircleOnceWithItsDirection()
        {
            control.ExtendedGestures = true;
            home.GestureCircle += (Control s, bool clockwise, ref bool handled) => log.Add("page " + clockwise);
            control.GestureCircle += (Control s, bool clockwise, ref bool handled) => log.Add("control " + clockwise);
            DrawCircle(home, 1);
            // Despite more than a full turn, each handler runs only once.
            Assert.Equal(new[] { "page True", "control True" }, log);
            log.Clear();
            DrawCircle(home, -1);
            Assert.Equal(new[] { "page False", "control False" }, log);
        }

        [Fact]
        public void TouchEventsReachThePageBeforeTheControl()
        {
            home.TouchTap += (Control s, Point p, ref bool handled) => log.Add("page tap " + p);
            control.TouchTap += (s, p) => log.Add("control tap");
            Mouse.Down(home, 100, 100);
            Mouse.Up(home, 100, 100);
            Assert.Equal(new[] { "page tap {X=100,Y=100}", "control tap" }, log);
            log.Clear();

            // The page marks handled only when the steered distance is over 500.
            home.TouchSteered += (Control s, Point p, byte angle, int distance, ref bool handled) => handled = distance > 500;
            control.TouchSteerStart += (s, p) => log.Add("start " + p);
            control.TouchSteering += (s, p, angle, distance) => log.Add("steering " + angle + " " + distance);
            control.TouchSteered += (s, p, angle, distance) => log.Add("steered " + angle + " " + distance);
            Mouse.Swipe(home, 100, 100, 200, 0);
            // The 200 px swipe arrives as four 50 px steps in sector 4, right; 200 is not over
            // 500, so steered reaches the control.
            Assert.Equal(new[] { "start {X=100,Y=100}", "steering 4 50", "steering 4 100", "steering 4 150", "steering 4 200", "steered 4 200" }, log);
            log.Clear();
            // Straight down 600 px is sector 7: steering still reaches the control, but steered,
            // handled by the page, does not.
            Mouse.Swipe(home, 100, 100, 0, 600);
            Assert.DoesNotContain("steered 7 600", log);
            Assert.Contains("steering 7 600", log);
        }

        [Fact]
        public void MouseWheelIsRelayedByControlAndPage()
        {
            control.MouseWheel += (s, e) => log.Add("control " + e.Delta);
            home.MouseWheel += (s, e) => log.Add("page " + e.Delta);
            Mouse.Wheel(control, 120);
            Mouse.Wheel(home, -120);
            // Exactly two entries: a wheel turned on the page does not also reach the control's
            // handler, nor the reverse.
            Assert.Equal(new[] { "control 120", "page -120" }, log);
        }
    }
}
