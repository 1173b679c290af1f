using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;
using System.Runtime.InteropServices;

#pragma warning disable 0649

namespace DaldaRex
    {
    /// <summary>
    /// Implements the most common touch surface patterns: Screen Navigation (of pages) and Content manipulation
    /// </summary>
    [Designer(typeof(UserControlDesigner)), ToolboxBitmap(typeof(GestureControl), "Resources.GestureControl")]
    public class GestureControl : UserControl
        {
        /// <summary>
        /// Does not process controls decorated with the Gesture/Navigator Ignore Attribute
        /// </summary>
        [AttributeUsage(AttributeTargets.Field | AttributeTargets.Class, Inherited = true)]
        public sealed class Ignore : Attribute
            {
            }

        internal UserControlDesigner userControlDesigner;

        /// <summary>
        /// Collection of navigation pages. Pages must have links between them in order to be reachable
        /// </summary>
        public class GesturePagesCollection : List<GesturePage>
            {
            }

        /// <summary>
        /// home, entrance, default page...
        /// </summary>
        protected GesturePage CurrentNavigationPage;

        /// <summary>
        /// Temporary architecture
        /// </summary>
        protected GesturePagesCollection NavigationPagesList = new GesturePagesCollection();

        /// <summary>
        /// home, entrance, default page...
        /// </summary>
        protected GesturePage navigationPageHome;

        /// <summary>
        /// Represents navigation destination on the OFF position
        /// </summary>
        private Color NavIndColor_Block = Color.FromArgb(220, 220, 220);

        /// <summary>
        /// Represents navigation destination on the ON position
        /// </summary>
        private Color NavIndColor_Active = Color.FromArgb(220, 255, 255);

        /// <summary>
        /// Low level touch and teer identifier
        /// </summary>
        private TouchEngine TouchEngineHelper = new TouchEngine();

        /// <summary>
        /// Bits of the gesture flags that describe the sequence status
        /// </summary>
        internal const uint SequenceFlagsMask = 7;

        public GestureControl()
            {
            InitializeComponent();

            // base.MouseWheel is the inherited event; the MouseWheel declared below hides it and
            // is raised from this handler.
            base.MouseWheel += GestureControl_MouseWheel;
            // Touch events from TouchEngine follow the same routing: the selected page first, the
            // control event only if the page left it unhandled.
            TouchEngineHelper.TouchTap += MouseEventCache_TouchTap;
            TouchEngineHelper.TouchStart += TouchEngineHelper_TouchStart;
            TouchEngineHelper.TouchSteering += MouseEventCache_TouchSteering;
            TouchEngineHelper.TouchSteered += MouseEventCache_TouchSteered;

            SelectedPage = HOME;
            }

        /// <summary>
        /// Checks whether the control type is decorated with an Ignore attribute
        /// </summary>
        /// <param name="Target"></param>
        /// <returns></returns>
        private bool ShouldIgnoreControl(Control Target)
            {
            return Target.GetType().GetCustomAttributes(typeof(Ignore), true).Length > 0 ||
                Target.GetType().GetCustomAttributes(typeof(TouchEngine.Ignore), true).Length > 0;
            }

        /// <summary>
        /// Intercepts system gesture messages and dispatches them
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
            {
            if (GestureInterop.WM_GESTURE == m.Msg)
                {
                bool handled = false;
                try
                    {
                    // cbSize must hold the structure size before GetGestureInfo fills it, as the
                    // Win32 call requires.
                    GESTUREINFO gestureInfo = new GESTUREINFO();
                    gestureInfo.cbSize = (uint)Marshal.SizeOf(gestureInfo);
                    GestureInterop.GetGestureInfo(m.LParam, ref gestureInfo);

                    // Handlers run inside the try, so an exception from them or from reading the
                    // gesture is swallowed and the message goes to default processing, once.
                    InternalHandleGestureEvent(this, gestureInfo, ref handled);
                    }
                catch
                    {
                    handled = false;
                    }
                // A gesture marked handled by any listener is not passed to default processing,
                // which closes the gesture info handle, so it is closed here instead.
                if (!handled)
                    base.WndProc(ref m);
                else
                    GestureInterop.CloseGestureInfoHandle(m.LParam);
                }
            else
                {
                base.WndProc(ref m);
                }
            }

        /// <summary>
        /// Notification: user gestured to navigate the pages
        /// </summary>
        [Description("Notification: last mouse left button drag was identified as a command or page shift")]
        [Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GestureByMouseDragHandler GestureByMouseDrag;

        public delegate void GestureByMouseDragHandler();

        /// <summary>
        /// Time to wait before deciding to change the style of mouse drag (from content to gesture to extended gestures)
        /// </summary>
        private int internPagingTestInterval = 120;
        /// <summary>
        /// Execute a page commands if mouse drag exceeds this speed threshold
        /// </summary>
        private int internPageSwipeSpeed = 550;

        /// <summary>
        /// Allow override of paging (gesture) process
        /// </summary>
        [Description("Page is about to shift"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event PagePreShiftHandler PageShiftStart;
        public delegate void PagePreShiftHandler(NavigationDirection direction, GesturePage fromPage, GesturePage toPage, ref bool allow);

        /// <summary>
        /// Allow processing of next page
        /// </summary>
        [Description("Page is done shiftnig"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event PageShiftHandler PageShifted;
        public delegate void PageShiftHandler(NavigationDirection direction, GesturePage fromPage, GesturePage toPage);

        /// <summary>
        /// Used for explicit command of diagonal shift instead of HOME button
        /// </summary>
        [Description("Extended (diagonal) Shift"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event PageExtensionHandler PageExtension;
        public delegate void PageExtensionHandler(NavigationDirection direction);


        /// <summary>
        /// Allow (diagonal) extensions from contents
        /// </summary>
        [Description("Extended (diagonal) Shift"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event ContentShiftHandler ContentShift;
        public delegate void ContentShiftHandler(Control Target, int Angle, int Distance);

        /// <summary>
        /// Used to identify content
        /// </summary>
        [Description("Indicates that the current mouse drag is not a page shift or a gesture"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event TouchIsContentHandler TouchIsContent;
        /// <summary>
        /// Notifies only on Mouse Up while using mouse-emulated touch events
        /// </summary>
        public delegate void TouchIsContentHandler();

        /// <summary>
        /// Calls all event handlers for this end event
        /// </summary>
        /// <param name="fromPage"></param>
        private void NotifyGestureByMouseDrag(GesturePage fromPage)
            {
            // Notify active page
            fromPage.NotifyGestureByMouseDrag(fromPage);

            if (GestureByMouseDrag != null)
                GestureByMouseDrag();
            }

        /// <summary>
        /// Checks whether the page could be shifted, as defined by listeners of this event. Event handler needs to set the allow argument
        /// </summary>
        /// <param name="fromPage"></param>
        /// <param name="toPage"></param>
        private bool CanShiftPage(NavigationDirection direction, GesturePage fromPage, GesturePage toPage)
            {
            // Starts allowed. Control listeners run first, and the page is asked only if they left
            // it allowed, so either can veto but the page cannot overrule a control-level veto.
            // With several subscribers, each sees the value left by the previous one through the
            // ref argument.
            bool allow = true;

            if (PageShiftStart != null)
                PageShiftStart(direction, fromPage, toPage, ref allow);

            // Call active page only if the shift is still allowed; with no page selected yet,
            // as before the first ShiftHome, there is none to ask.
            if (allow && fromPage != null)
                fromPage.CallPageShiftStart(direction, toPage, ref allow);

            return allow;
            }

        private void PagePostShift(NavigationDirection direction, GesturePage fromPage, GesturePage toPage)
            {
            // Unlike the other dispatchers, the control event comes before the page's and there is
            // no handled flag.
            if (PageShifted != null)
                PageShifted(direction, fromPage, toPage);

            // Notify active page, if one was selected
            if (fromPage != null)
                fromPage.CallPageShifted(direction, toPage);
            }

        /// <summary>
        /// Must be called from event handler if event is handled
        /// </summary>
        /// <param name="direction"></param>
        private void PageExtensionShift(NavigationDirection direction)
            {
            // Notify active page
            bool handled = false;
            // The selected page is asked first; PageExtension fires only if the page left handled
            // false.
            SelectedPage.CallPageExtension(direction, ref handled);

            if (!handled)
                if (PageExtension != null)
                    PageExtension(direction);
            }


        private void CallContentShift(Control Target, int Angle, int Distance)
            {
            // Check if need to serve a Single Page Based event
            bool handled = false;
            // Same order as the extension dispatch: page first, then ContentShift only if
            // unhandled.
            SelectedPage.CallContentShift(Target, Angle, Distance, ref handled);
            if (!handled)
                if (ContentShift != null) // Call Event Handler only if need to process event because serving single page did not handle this event
                    ContentShift(Target, Angle, Distance);
            }

        /// <summary>
        /// Checks if the current Content has any delegate listening to it
        /// </summary>
        /// <returns></returns>
        private bool ContentShiftRequired()
            {
            // A listener at either level keeps slow drags tracked and makes release deliver
            // ContentShift.
            return ContentShift != null || SelectedPage.ContentShiftRequired();
            }

        /// <summary>
        /// Notification that this is just a content touch manipulation: 
        /// Touch/Mouse pattern is not a gesture or a page navigation
        /// </summary>
        private void NotifyTouchIsContent()
            {
            SelectedPage.NotifyTouchIsContent();
            if (TouchIsContent != null)
                TouchIsContent();
            }

        /// <summary>
        /// Color of navigation indicator to pages when navegation in the specified direction is not possible
        /// </summary>
        [Description("Navigation Indicator color: can't navigate"), Category("MultiTouch"), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color InactiveBorderline
            {
            get
                {
                return NavIndColor_Block;
                }
            set
                {
                NavIndColor_Block = value;
                }
            }

        /// <summary>
        /// Color of navigation indicator to pages when navegation in the specified direction is possible
        /// </summary>
        [Description("Navigation Indicator color: can navigate"), Category("MultiTouch"), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color ActiveBorderline
            {
            get
                {
                return NavIndColor_Active;
                }
            set
                {
                NavIndColor_Active = value;
                }
            }


        public enum BorderlineVisibility
            {
            None,
            Thin,
            Thick
            }
        [Description("Definition of Navigation Indicators"), Category("MultiTouch"), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public BorderlineVisibility BorderVisibility
            {
            get
                {
                // The setter keeps all four bars alike, so the top bar alone tells the state:
                // hidden is None, above 4 px is Thick, otherwise Thin.
                if (!panel_T.Visible)
                    return BorderlineVisibility.None;
                if (panel_T.Height > 4)
                    return BorderlineVisibility.Thick;
                return BorderlineVisibility.Thin;
                }
            set
                {
                if (BorderlineVisibility.None == value)
                    {
                    panel_T.Visible = false;
                    panel_B.Visible = false;
                    panel_L.Visible = false;
                    panel_R.Visible = false;
                    }
                else
                    {
                    panel_T.Visible = true;
                    panel_B.Visible = true;
                    panel_L.Visible = true;
                    panel_R.Visible = true;

                    // Thin bars are 4 px, thick ones 12 px.
                    int width = 4;
                    if (BorderlineVisibility.Thick == value)
                        width = 12;

                    panel_T.Height = width;
                    panel_B.Height = width;
                    panel_L.Width = width;
                    panel_R.Width = width;
                    }
                }
            }

        /// <summary>
        /// Updates the visual feedback of what is the curren active shift targets
        /// </summary>
        private void RefreshNavigationIndicators()
            {
            if (SelectedPage != null)
                {
                // Each edge bar shows only whether a link exists in that direction; vetoes from
                // PageShiftStart are not reflected.
                if (SelectedPage.NextLeft != null)
                    panel_L.BackColor = NavIndColor_Active;
                else
                    panel_L.BackColor = NavIndColor_Block;

                if (SelectedPage.NextRight != null)
                    panel_R.BackColor = NavIndColor_Active;
                else
                    panel_R.BackColor = NavIndColor_Block;

                if (SelectedPage.NextUp != null)
                    panel_T.BackColor = NavIndColor_Active;
                else
                    panel_T.BackColor = NavIndColor_Block;

                if (SelectedPage.NextDown != null)
                    panel_B.BackColor = NavIndColor_Active;
                else
                    panel_B.BackColor = NavIndColor_Block;
                }
            }

        /// <summary>
        /// Change active page
        /// </summary>
        [Category("MultiTouch"), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Default navigation page")]
        public GesturePage SelectedPage
            {
            get
                {
                return CurrentNavigationPage;
                }
            set
                {
                // Reassigning the same page does nothing: no re-attach and no indicator refresh.
                if (CurrentNavigationPage != value)
                    {
                    // The page left no longer refreshes the indicators, so each page holds one
                    // subscription however often it is selected.
                    if (CurrentNavigationPage != null)
                        CurrentNavigationPage.OnRefreshNavigationIndicators -= RefreshNavigationIndicators;

                    // Set Value
                    CurrentNavigationPage = value;

                    // Clear control
                    panel_Main.Controls.Clear();

                    // Set New Control
                    if (CurrentNavigationPage != null)
                        {
                        // Clearing raises ControlRemoved for the old surface, which detaches the
                        // mouse handlers from its whole tree. Adding raises ControlAdded, which
                        // attaches them to the new tree. Setting null leaves the main panel empty
                        // and the edge colours unchanged.
                        panel_Main.Controls.Add(CurrentNavigationPage.Surface);
                        CurrentNavigationPage.Surface.Visible = true;
                        CurrentNavigationPage.Surface.Dock = DockStyle.Fill;
                        CurrentNavigationPage.Surface.BringToFront();
                        CurrentNavigationPage.OnRefreshNavigationIndicators += RefreshNavigationIndicators;
                        RefreshNavigationIndicators();
                        }
                    }
                }
            }

        /// <summary>
        /// Index link
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Navigation pages")]
        [Category("MultiTouch"), Browsable(true)]
        public GesturePagesCollection Pages
            {
            get
                {
                return NavigationPagesList;
                }
            set
                {
                // Replacing the collection clears HOME; the selected page stays as it is.
                if (navigationPageHome != null)
                    HOME = null;

                NavigationPagesList = value;
                }
            }
        [Description("Default navigation page"), Category("MultiTouch"), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public GesturePage HOME
            {
            get
                {
                return navigationPageHome;
                }
            set
                {
                navigationPageHome = value;
                }
            }


        /// <summary>
        /// Home needs no link and has no animation. It runs the veto and notification even when
        /// home is already selected, in which case the page setter changes nothing.
        /// </summary>
        public bool ShiftHome()
            {
            if (navigationPageHome == null)
                return false;

            if (!CanShiftPage(NavigationDirection.Home, SelectedPage, navigationPageHome))
                return false;

            GesturePage old = SelectedPage;
            SelectedPage = navigationPageHome;
            PagePostShift(NavigationDirection.Home, old, SelectedPage);
            return true;
            }

        /// <summary>
        /// Order: link check, veto through CanShiftPage, blocking animation, page switch, then
        /// PageShifted. A veto stops before the animation. SelectedPage must be set; a null page
        /// throws on the first line.
        /// </summary>
        public bool ShiftRight()
            {
            if (SelectedPage.NextRight == null)
                return false;

            if (!CanShiftPage(NavigationDirection.Right, SelectedPage, SelectedPage.NextRight))
                return false;

            AnimateShift(AnchorStyles.Right);

            GesturePage old = SelectedPage;
            SelectedPage = SelectedPage.NextRight;
            // The old page is passed as fromPage, so the page being left receives CallPageShifted.
            PagePostShift(NavigationDirection.Right, old, SelectedPage);
            return true;
            }
        public bool ShiftLeft()
            {
            if (SelectedPage.NextLeft == null)
                return false;

            if (!CanShiftPage(NavigationDirection.Left, SelectedPage, SelectedPage.NextLeft))
                return false;

            AnimateShift(AnchorStyles.Left);

            GesturePage old = SelectedPage;
            SelectedPage = SelectedPage.NextLeft;
            PagePostShift(NavigationDirection.Left, old, SelectedPage);
            return true;
            }

        public bool ShiftUp()
            {
            if (SelectedPage.NextUp == null)
                return false;

            if (!CanShiftPage(NavigationDirection.Up, SelectedPage, SelectedPage.NextUp))
                return false;

            AnimateShift(AnchorStyles.Top);

            GesturePage old = SelectedPage;
            SelectedPage = SelectedPage.NextUp;
            PagePostShift(NavigationDirection.Up, old, SelectedPage);
            return true;
            }

        public bool ShiftDown()
            {
            if (SelectedPage.NextDown == null)
                return false;

            if (!CanShiftPage(NavigationDirection.Down, SelectedPage, SelectedPage.NextDown))
                return false;

            AnimateShift(AnchorStyles.Bottom);

            GesturePage old = SelectedPage;
            SelectedPage = SelectedPage.NextDown;
            PagePostShift(NavigationDirection.Down, old, SelectedPage);
            return true;
            }

        public void ShiftExtension(NavigationDirection direction)
            {
            PageExtensionShift(direction);
            }

        private void GestureControl_ControlAdded(object sender, ControlEventArgs e)
            {
            }

        #region Design Time
        /// <summary>
        /// Custom designer
        /// </summary>
        public class UserControlDesigner : ParentControlDesigner
            {
            public override void Initialize(IComponent component)
                {
                base.Initialize(component);
                }

            //
            // Summary:
            //     Enables the designer for the specified control and its children.
            //
            // Parameters:
            //   control:
            //     The control to enable design mode for.
            //
            //   Name:
            //     The name of the control.
            internal void EnableDesign(Control control, string Name)
                {
                // EnableDesignMode is protected in ParentControlDesigner; this internal wrapper
                // lets code in this assembly enable design mode for a child.
                EnableDesignMode(control, Name);
                }


            } // UserControlDesigner
        #endregion

        /// <summary>
        /// One stored direction change: the angle in the encoding of EvaluateAngleAsInt32, and the
        /// distance travelled since the previous stored entry. The first entry always has distance
        /// 0.
        /// </summary>
        private struct FormationAngleData
            {
            public Int32 AngleInt32;
            public int Distance;

            public FormationAngleData(Int32 angleInt32, int distance)
                {
                this.AngleInt32 = angleInt32;
                this.Distance = distance;
                }
            }

        /// <summary>
        /// Notifies events only on Mouse Up while using mouse-emulated touch events
        /// </summary>
        public delegate void TouchTapEventHandler(Control Source, Point Location);
        public delegate void DBG_WRITETEXT(string text);

        [Description("Debug Only"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event DBG_WRITETEXT DebugWriteText;

        /// <summary>
        /// Sends a debug text to the listeners of the debug event
        /// </summary>
        /// <param name="text"></param>
        protected void DBG(string text)
            {
            if (DebugWriteText != null)
                DebugWriteText(text);
            }

        private bool mouseDown;
        /// <summary>
        /// Controls whether the last mouse drag is still being evaluated or was identified as a content, gesture or page shift manipulation
        /// </summary>
        private enum MouseDragType
            {
            Undefined,
            Content,
            Page
            }
        private MouseDragType currentMouseDragType;
        private int totalMouseDistance;
        private double absMouseDistanceX;
        private double absMouseDistanceY;

        public bool MouseDragIsContent
            {
            get
                {
                return MouseDragType.Content == currentMouseDragType;
                }
            }
        public bool MouseDragInEvaluation
            {
            get
                {
                return MouseDragType.Undefined == currentMouseDragType;
                }
            }
        public bool MouseDragIsGesture
            {
            get
                {
                return MouseDragType.Page == currentMouseDragType;
                }
            }

        /// <summary>
        /// Place holder for last recorded mouse point used for drag movement calculations
        /// </summary>
        private Point lastMousePoint;

        private Point firstMousePoint;

        /// <summary>
        /// Last point used for evaluation of the angles, between two consecutive checks
        /// </summary>
        private Point lastMouseAdvancedPoint = new Point();
        /// <summary>
        /// Holds the last sampled Formation Angle
        /// </summary>
        private int lastFormationAngleInt32;
        private int lastFormationTotalDistance;
        /// <summary>
        /// Represent the total distance over which one single angle formation is being held
        /// Mots formations will be longer than the Sample Distance Ajustment value but belonging to the same angle. 
        /// </summary>
        private int activeAngleDistance;

        /// <summary>
        /// The time the mouse was first pressed, to calculate speed
        /// </summary>
        private DateTime lastMouseHitTime = DateTime.MinValue;

        /// <summary>
        /// Maximum movement deviation allowed while analysing mouse events
        /// </summary>
        private int mousePagingDeviationThreshold = 100;
        /// <summary>
        /// Movement required to accomplish a Page Shift
        /// </summary>
        private int pagingDistanceThreshold = 200;
        /// <summary>
        /// Movement required to start treating the movement as content
        /// </summary>
        private int contentDistanceThreshold = 50;

        /// <summary>
        /// Holds all the angles and distances of the current formation (if advanced)
        /// </summary>
        private List<FormationAngleData> FormationAngleList = new List<FormationAngleData>();


        /// <summary>
        /// Signals that the mouse is sampling angles for a "Circle" formation
        /// </summary>
        private bool advancedFormationActive;

        /// <summary>
        /// Object that received the start event call
        /// </summary>
        private Control currentTargetControl;

        /// <summary>
        /// Last quadrant that formed the angle (turn gesturing)
        /// </summary>
        private byte lastAngleCircleQuadrant;

        // Index[0] = North : North East; Index[1] = East : South East , Index[2] = South : South West; Index[3] = West : North West
        /// <summary>
        /// True if the angle formation crossed this quadrant
        /// </summary>
        private bool[] angleCircleQuadrants = new bool[4];


        /// <summary>
        /// Number of degrees when evaluating peroendicular navigation
        /// </summary>
        private double pagingAngleThreshold = 25;
        [Description("Interval used to evaluate whether this is a Paging operation or Content Manipulation"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int PagingTestInterval
            {
            get
                {
                return internPagingTestInterval;
                }
            set
                {
                internPagingTestInterval = value;
                }
            }

        /// <summary>
        /// Thousandths of the panel per second, compared in EvaluateMouseDragType.
        /// </summary>
        [Category("MultiTouch"), Description("Minimal speed that makes a Swipe into Page Shift"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int PageSwipeSpeed
            {
            get
                {
                return internPageSwipeSpeed;
                }
            set
                {
                internPageSwipeSpeed = value;
                }
            }

        /// <summary>
        /// Desynchronous sampling interval.
        /// Greater intervals allows for more noise (mistakes) but can be more distintive about the direction of the formation.
        /// </summary>
        private int internFormationDetectionScale = 70;
        /// <summary>
        /// Angle difference required to creat a new Formation Angle when sampling advanced gesture formations (Zoom, Circle...)
        /// </summary>
        private int internFormationAngleChange = Int32.MaxValue / 12;

        /// <summary>
        /// Measured in thousandths of the panel, like all drag distances here.
        /// </summary>
        [Description("This value is used internally when evaluating the angles. Greater numbers mean longer movements before changing direction with the finger"),
        Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int FormationDetectionScale
            {
            get
                {
                return internFormationDetectionScale;
                }
            set
                {
                internFormationDetectionScale = value;
                }
            }

        /// <summary>
        /// Enable this if the application needs Extended Gestures (Zoom, Drag, Circle...)
        /// </summary>
        private bool internExtendedGestures;
        [Description("Enable / Disable receiving extended Gestures"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool ExtendedGestures
            {
            get
                {
                return internExtendedGestures;
                }
            set
                {
                internExtendedGestures = value;
                }
            }


        [Description("Gesture indicating that the user completed a full circle"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GestureCircleEventHandler GestureCircle;
        private void CircleDetected(bool clockwise)
            {
            // Check if need to serve a Single Page Based event
            bool handled = false;
            // Page handler first; GestureCircle fires only if the page left handled false.
            SelectedPage.CircleDetected(clockwise, ref handled);
            if (!handled)
                if (GestureCircle != null) // Call Event Handler only if need to process event because serving single page did not handle this event
                    GestureCircle(this, clockwise, ref handled);
            }

        /// <summary>
        /// Turns a quadrant of the angle wheel into a single HexaDecadeciphagon representative code
        /// </summary>
        /// <param name="angleInt32"></param>
        /// <returns></returns>
        public static byte ConvertAngleUInt32ToHexaDecagon(UInt32 angleInt32)
            {
            // Keeps the top four bits, one of sixteen equal slices of the full turn. Read as
            // unsigned, the encoding of EvaluateAngleAsInt32 gives up 0, right 4, down 7 and left
            // 11.
            return (byte)(angleInt32 >> 28);
            }

        /// <summary>
        /// Converts an angle (Int32) into a diagonal quadrant hexadecadecagon angle (Q16)
        /// </summary>
        /// <param name="angleInt32"></param>
        /// <returns></returns>
        public static byte GetAngleQuadrant(int angleInt32)
            {
            // The signed shift gives -8..7, and the truncating division folds that into 0..3 for
            // any input, so the result always indexes the four-entry quadrant array. With values
            // from EvaluateAngleAsInt32: up 0 gives (0+7)/4 = 1, right 0x40000000 gives (4+7)/4 =
            // 2, down Int32.MaxValue gives (7+7)/4 = 3, and left -1073741826 gives (-5+7)/4 = 0.
            // Clockwise travel on screen therefore steps 1, 2, 3, 0, 1.
            return (byte)(((angleInt32 >> 28) + 7) / 4);
            }

        /// <summary>
        /// Makes page extension command values uniform accross all resolutions
        /// </summary>
        /// <param name="distX"></param>
        /// <returns></returns>
        private double AdjustDistanceX(int distX)
            {
            // Results are thousandths of the panel, so thresholds are fractions of its size rather
            // than pixels. Example: 125 px on the 625 px designer width of panel_Main gives 200,
            // exactly the paging threshold.
            return (double)distX * 1000 / (double)panel_Main.Width;
            }

        /// <summary>
        /// Makes page extension command values uniform accross all resolutions
        /// </summary>
        /// <param name="distY"></param>
        /// <returns></returns>
        private double AdjustDistanceY(int distY)
            {
            return (double)distY * 1000 / (double)panel_Main.Height;
            }

        private void EvaluateMouseDragType()
            {
            // Distance is in thousandths of the panel and the interval in milliseconds, so the
            // left side is thousandths of the panel per second. Example: 70 units in the default
            // 120 ms gives 70 * 1000 / 120 = 583, at least 550, so Page; 60 units gives 500, so
            // Content. On a release before the interval ends, the distance so far is still divided
            // by the full interval. PagingTestInterval is a divisor and must not be zero.
            if (totalMouseDistance * 1000 / internPagingTestInterval >= internPageSwipeSpeed)
                {
                //speed OK
                currentMouseDragType = MouseDragType.Page;
                }
            else
                {
                //speed too slow
                currentMouseDragType = MouseDragType.Content;

                // Cancel buffered Touch steering events
                TouchEngineHelper.Accumulate = false;
                // Classification happens at most once per press, so TouchIsContent fires once:
                // during the move that ends the test interval, or on release.
                NotifyTouchIsContent();
                }

            DBG("currentMouseDragType = " + currentMouseDragType.ToString());
            }

        public static Int32 EvaluateAngleAsInt32(double distX, double distY)
            {
            // Arguments go in as (x, y), so the angle is measured from the downward screen axis
            // toward +X and lies in (-π, π]. The subtraction spreads a full turn over the 32-bit
            // range, clockwise from up: up gives 0, right 0x40000000 and down Int32.MaxValue. Left
            // wraps in unchecked arithmetic to -1073741826 (0xBFFFFFFE read as unsigned), so every
            // leftward direction is negative. A zero move (0, 0) gives Atan2 = 0 and reads as
            // down.
            double angle = Math.Atan2(distX, distY);

            // Returns an absolute value (independent from screen size) where Up = 0, Right = 0.5b Down = 1.0
            // So the value can be easily compared to compass values and turned into quadrant codes and hex values
            return Int32.MaxValue - (int)(angle * Int32.MaxValue / Math.PI);
            }

        /// <summary>
        /// Takes absolute Angle on Int32 format, toggles it to display view format value (degrees) and updates the UI with the value
        /// </summary>
        /// <param name="angleInt32"></param>
        private double GetAngleDegrees(Int32 angleInt32)
            {
            // Half a turn equals Int32.MaxValue, so the result is degrees clockwise from up: right
            // ≈ 90, down 180, and left, being negative in this encoding, ≈ -90.
            return (((double)angleInt32 * 180) / Int32.MaxValue);
            }

        /// <summary>
        /// Inputs are net displacement in thousandths of the panel. The angle gives the drag
        /// direction: 0 = leftward, 90 = upward, 180 = rightward, 270 = downward. The page shift
        /// runs opposite to the drag: dragging left shows the right page, and dragging up shows the
        /// lower page. For diagonals, an up-left drag (45) goes home, up-right (135) raises ExtTR,
        /// down-right (225) ExtBR and down-left (315) ExtBL.
        /// </summary>
        private void IdentifyPageCommand(int effectiveDistX, int effectiveDistY, Control Target)
            {
            // Truncation keeps distPaging at least |effectiveDistX|, so the Asin argument stays
            // within [-1, 1]. With no movement both are 0 and the angle becomes NaN, but then
            // neither threshold below is reached.
            int distPaging = (int)Math.Sqrt(effectiveDistX * effectiveDistX + effectiveDistY * effectiveDistY);
            double angleRadians = Math.Asin(((double)effectiveDistX) / distPaging);
            double angle = angleRadians * 180 / Math.PI;
            angle += 90;

            // Example: (-200, 0) gives Asin(-1) = -90°, plus 90 is 0, so ShiftRight. (0, -200)
            // gives 90, so ShiftDown. (0, 200) gives 90, flipped here to 270, so ShiftUp.
            if (effectiveDistY > 0)
                angle = 360 - angle;

            // A page command needs a Page-type drag of at least 200 thousandths, a fifth of the
            // panel. GestureByMouseDrag listeners are told before the direction is resolved, even
            // if no band matches or the shift is then refused.
            if (distPaging >= pagingDistanceThreshold && MouseDragType.Page == currentMouseDragType)
                {
                NotifyGestureByMouseDrag(SelectedPage);

                // Each band is ±25° and neighbours are 45° apart, so adjacent bands overlap by 5°
                // on each side. Testing the four main directions first lets them win the overlap.
                if (IsAngleInRange(angle, 0))
                    {
                    ShiftRight();
                    DBG("Shift Right");
                    }
                else if (IsAngleInRange(angle, 90))
                    {
                    ShiftDown();
                    DBG("Shift Down");
                    }
                else if (IsAngleInRange(angle, 180))
                    {
                    ShiftLeft();
                    DBG("Shift Left");
                    }
                else if (IsAngleInRange(angle, 270))
                    {
                    ShiftUp();
                    DBG("Shift Up");
                    }
                else if (IsAngleInRange(angle, 45))
                    {
                    ShiftHome();
                    DBG("Shift Home");
                    }
                else if (IsAngleInRange(angle, 135))
                    {
                    PageExtensionShift(NavigationDirection.ExtTR);
                    DBG("Shift Ext Up Right");
                    }
                else if (IsAngleInRange(angle, 225))
                    {
                    PageExtensionShift(NavigationDirection.ExtBR);
                    DBG("Shift Ext Down Right");
                    }
                else if (IsAngleInRange(angle, 315))
                    {
                    PageExtensionShift(NavigationDirection.ExtBL);
                    DBG("Shift Ext Down Left");
                    }
                }

            // Call Content shift handlers if the drag was long enough
            if (distPaging >= contentDistanceThreshold)
                CallContentShift(Target, (int)angle, distPaging);

            DBG("A = " + angle);
            }

        private bool IsAngleInRange(double angle, double target)
            {
            // Brings both values onto the same side of the 0/360 seam before comparing. Example:
            // angle 350 against target 0 moves the target to 360, a 10° difference, which matches.
            // Angle 10 against target 315 moves the angle to 370, 55° away.
            if (angle < 180 && target > 180)
                angle += 360;
            else if (target < 180 && angle > 180)
                target += 360;

            if (Math.Abs(angle-target) < pagingAngleThreshold)
                return true;

            return false;
            }

        private void timer_Arrows_Tick(object sender, EventArgs e)
            {
            panel_Arrows.Visible = false;
            timer_Arrows.Enabled = false;
            }

        private void panel_NavInd_MouseMove(object sender, MouseEventArgs e)
            {
            }

        private void GestureControl_MouseMove(object sender, MouseEventArgs e)
            {
            // Hover only; moves with a button pressed do not show the arrows.
            if (MouseButtons.None == e.Button)
                {
                RestartArrowsTimer();
                }
            }

        /// <summary>
        /// Disabling before enabling restarts the 1200 ms countdown, so the arrows hide 1.2 s after
        /// the last hover move.
        /// </summary>
        private void RestartArrowsTimer()
            {
            // Show arrows
            timer_Arrows.Enabled = false;
            panel_Arrows.Visible = true;
            timer_Arrows.Enabled = true;
            }

        private void panel_Arrows_MouseMove(object sender, MouseEventArgs e)
            {
            RestartArrowsTimer();
            }

        private void button_NavLeft_Click(object sender, EventArgs e)
            {
            ShiftLeft();
            }
        private void button_NavUp_Click(object sender, EventArgs e)
            {
            ShiftUp();
            }
        private void button_NavDown_Click(object sender, EventArgs e)
            {
            ShiftDown();
            }
        private void button_NavRight_Click(object sender, EventArgs e)
            {
            ShiftRight();
            }
        private void button_NavHome_Click(object sender, EventArgs e)
            {
            ShiftHome();
            }

        private void GestureControl_MouseClick(object sender, MouseEventArgs e)
            {
            // GetChildAtPoint finds the edge bar under the click. A click on a bar shifts toward
            // that side through the same link and veto checks as a swipe.
            Control child = GetChildAtPoint(e.Location);

            if (child == panel_L)
                {
                ShiftLeft();
                }
            else if (child == panel_R)
                {
                ShiftRight();
                }
            else if (child == panel_T)
                {
                ShiftUp();
                }
            else if (child == panel_B)
                {
                ShiftDown();
                }
            }


        /// <summary>
        /// Enable the Zoom, turn and drag events relative to both fingers in a two finger pattern
        /// </summary>
        [Description("Raw Gesture event as it is sent by the system. Set handled to true to override the specific events dispatch chain"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event RawGestureEventHandler RawGestureEvent;

        /// <summary>
        /// Used to identify content
        /// </summary>
        [Description("Indicates that a new Gesture Sequence is starting"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GestureSequenceEventHandler GestureStart;

        /// <summary>
        /// Used to identify content
        /// </summary>
        [Description("Indicates that a the Gesture Sequence has ended"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GestureSequenceEventHandler GestureEnd;

        /// <summary>
        /// User is using hit fingers to zoom in of out of the focused control
        /// </summary>
        [Description("User is using Gesture to Zoom in or out"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GestureZoomEventHandler GestureZoom;

        /// <summary>
        /// User is performing the Pan Gesture
        /// </summary>
        [Description("User is performing the Pan Gesture (two finger move)"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GesturePanEventHandler GesturePan;

        /// <summary>
        /// The angle value is absolute
        /// </summary>
        [Description("Rotate Gesture is starting. The angle is absolute"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GestureRotateStartEventHandler GestureRotateStart;

        /// <summary>
        /// The angle value is relative to the absolute value sent on start
        /// </summary>
        [Category("MultiTouch"), Description("User is rotating using Gesture. The angle is relative to the absolute value sent on start"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GestureRotationEventHandler GestureRotation;

        /// <summary>
        /// Available only on Win 8 OS
        /// </summary>
        [Description("User tapped two fingers (press and release both fingers). Distance between fingers, Center of fingers"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GestureTwoTapEventHandler GestureTwoTap;

        /// <summary>
        /// Available only on Win 8 OS
        /// </summary>
        [Description("User pressed a finger and while holding it tapped with another finger. Position of the first finger, Delta of the second from the first"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GesturePressAndTapEventHandler GesturePressAndTap;

        /// <summary>
        /// Used to identify content
        /// </summary>
        [Description("This is Gesture event was not parsed and dispatched"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GestureUnknownEventHandler GestureUnknown;

        /// <summary>
        /// Handles basic mouse events and routes up gesture events if needed
        /// </summary>

        private void InternalHandleGestureEvent(GestureControl Source, GESTUREINFO GestureInfo, ref bool handled)
            {
            // RawGestureEvent runs first; setting handled there skips every specific event below
            // and default processing.
            if (RawGestureEvent != null)
                RawGestureEvent(Source, new GESTUREINFO(GestureInfo), ref handled);
            if (handled)
                return;

            switch (GestureInfo.dwID)
                {
                case GestureInterop.GID_BEGIN:
                    if (GestureStart != null)
                        GestureStart(Source, GestureInfo.dwSequenceID);
                    break;
                case GestureInterop.GID_END:
                    if (GestureEnd != null)
                        GestureEnd(Source, GestureInfo.dwSequenceID);
                    break;
                case GestureInterop.GID_ZOOM:
                    // SequenceStatus is built from the low three bits of dwFlags, which hold
                    // GF_BEGIN (1), GF_INERTIA (2) and GF_END (4).
                    if (GestureZoom != null)
                        GestureZoom(Source, GestureInfo.ullArguments, new Point(GestureInfo.ptsLocation.x, GestureInfo.ptsLocation.y), (SequenceStatus)(GestureInfo.dwFlags & SequenceFlagsMask));
                    break;
                case GestureInterop.GID_PAN:
                    if (GesturePan != null)
                        GesturePan(Source, GestureInfo.ullArguments, new Point(GestureInfo.ptsLocation.x, GestureInfo.ptsLocation.y), (SequenceStatus)(GestureInfo.dwFlags & SequenceFlagsMask));
                    break;
                case GestureInterop.GID_ROTATE:
                    // Only the GF_BEGIN message of a rotation raises GestureRotateStart, with the
                    // absolute angle. Every later message of the sequence, including the end,
                    // raises GestureRotation.
                    if ((GestureInfo.dwFlags & GestureInterop.GF_BEGIN) == GestureInterop.GF_BEGIN)
                        {
                        if (GestureRotateStart != null)
                            GestureRotateStart(Source, GestureInterop.GID_ROTATE_ANGLE_FROM_ARGUMENT(GestureInfo.ullArguments), new Point(GestureInfo.ptsLocation.x, GestureInfo.ptsLocation.y));
                        }
                    else
                        {
                        if (GestureRotation != null)
                            GestureRotation(Source, GestureInterop.GID_ROTATE_ANGLE_FROM_ARGUMENT(GestureInfo.ullArguments), new Point(GestureInfo.ptsLocation.x, GestureInfo.ptsLocation.y), (SequenceStatus)(GestureInfo.dwFlags & SequenceFlagsMask));
                        }
                    break;
                case GestureInterop.GID_TWOFINGERTAP:
                    if (GestureTwoTap != null)
                        GestureTwoTap(Source, GestureInfo.ullArguments, new Point(GestureInfo.ptsLocation.x, GestureInfo.ptsLocation.y), (SequenceStatus)(GestureInfo.dwFlags & SequenceFlagsMask));
                    break;
                case GestureInterop.GID_PRESSANDTAP:
                    // The low 32 bits hold the delta as Win32's POINTS: signed 16-bit x, then y.
                    var delta = new Point((short)GestureInfo.ullArguments, (short)(GestureInfo.ullArguments >> 16));
                    var location = new Point(GestureInfo.ptsLocation.x, GestureInfo.ptsLocation.y);
                    if (GesturePressAndTap != null)
                        GesturePressAndTap(Source, location, delta, (SequenceStatus)(GestureInfo.dwFlags & SequenceFlagsMask));
                    break;
                // Any other gesture ID goes to GestureUnknown.
                default:
                    if (GestureUnknown != null)
                        GestureUnknown(new GESTUREINFO(GestureInfo));
                    break;
                }
            }

        /// <summary>
        /// Timer to stop arrows from dislaying
        /// </summary>
        private Timer timer_Arrows;

        /// <summary>
        /// Receives mouse events from forms application. Called only on emulation mode on Win 7 and below operating systems
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Mouse")]
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("Mouse wheel was used")]
        public new event MouseEventHandler MouseWheel;
        private void GestureControl_MouseWheel(object sender, MouseEventArgs e)
            {
            // Raise the message
            if (MouseWheel != null)
                MouseWheel(sender, e);
            }

        /// <summary>
        /// Invoked from panel_Main control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_Main_ControlAdded(object sender, ControlEventArgs e)
            {
            Control_ControlAdded(sender, e);
            }
        /// <summary>
        /// Invoked from panel_Main control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel_Main_ControlRemoved(object sender, ControlEventArgs e)
            {
            Control_ControlRemoved(sender, e);
            }

        /// <summary>
        /// Invoked from internal recursive controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_ControlAdded(object sender, ControlEventArgs e)
            {
            AttachControl(e.Control);
            }
        /// <summary>
        /// Invoked from internal recursive controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_ControlRemoved(object sender, ControlEventArgs e)
            {
            DetachControl(e.Control);
            }

        private void AttachControl(Control control)
            {
            // The check comes before recursing, so an ignored control's whole subtree stays
            // unhooked. Ignore is looked up with inheritance, so subclasses of a decorated type
            // are skipped too.
            if (ShouldIgnoreControl(control))
                {
                return;
                }

            control.MouseDown += new MouseEventHandler(this.Control_MouseDown);
            control.MouseUp += new MouseEventHandler(this.Control_MouseUp);
            control.MouseMove += new MouseEventHandler(this.Control_MouseMove);
            // Hooking ControlAdded and ControlRemoved at every level covers children added later.
            control.ControlAdded += new ControlEventHandler(this.Control_ControlAdded);
            control.ControlRemoved += new ControlEventHandler(this.Control_ControlRemoved);
            for (int i = 0; i < control.Controls.Count; i++)
                {
                this.AttachControl(control.Controls[i]);
                }
            }

        private void DetachControl(Control control)
            {
            if (ShouldIgnoreControl(control))
                {
                return;
                }
            // A new delegate for the same method and instance compares equal, so -= removes the
            // handler attached earlier.
            control.MouseDown -= new MouseEventHandler(this.Control_MouseDown);
            control.MouseUp -= new MouseEventHandler(this.Control_MouseUp);
            control.MouseMove -= new MouseEventHandler(this.Control_MouseMove);
            control.ControlAdded -= new ControlEventHandler(this.Control_ControlAdded);
            control.ControlRemoved -= new ControlEventHandler(this.Control_ControlRemoved);
            for (int i = 0; i < control.Controls.Count; i++)
                {
                this.DetachControl(control.Controls[i]);
                }
            }
        private void panel_Main_MouseDown(object sender, MouseEventArgs e)
            {
            Control_MouseDown(sender, e);
            }
        private void panel_Main_MouseUp(object sender, MouseEventArgs e)
            {
            Control_MouseUp(sender, e);
            }
        private void panel_Main_MouseMove(object sender, MouseEventArgs e)
            {
            Control_MouseMove(sender, e);
            }

        /// <summary>
        /// Incidates a mouse tap or touch tap
        /// </summary>
        [Description("Indicates finger press and release without move"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event TouchTapEventHandler TouchTap;
        /// <summary>
        /// Notifies only on Mouse Up while using mouse-emulated touch events
        /// </summary>
        /// <param name="Location"></param>
        public delegate void TouchSteerStartEventHandler(Control Source, Point Location);
        /// <summary>
        /// Notifies a finger move while pressed
        /// </summary>
        public delegate void TouchSteeringEventHandler(Control Source, Point Location, byte Angle16, int Distance);
        /// <summary>
        /// Notifies a finger release after a move
        /// </summary>
        public delegate void TouchSteeredEventHandler(Control Source, Point Location, byte Angle16, int Distance);
        /// <summary>
        /// Notifies only on Mouse Up while using mouse-emulated touch events
        /// </summary>
        [Description("Indicates finger press"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event TouchSteerStartEventHandler TouchSteerStart;
        [Description("Indicates finger press and move before release"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event TouchSteeringEventHandler TouchSteering;
        [Description("Indicates finger press and move before release"), Category("MultiTouch"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event TouchSteeredEventHandler TouchSteered;

        /// <summary>
        /// SelectedPage must be set; the page sees the tap first and TouchTap fires only if it left
        /// handled false.
        /// </summary>
        private void MouseEventCache_TouchTap(Control Source, Point Location)
            {
            bool handled = false;
            SelectedPage.MouseEventCache_TouchTap(Source, Location, ref handled);

            if (!handled)
                if (TouchTap != null)
                    TouchTap(Source, Location);
            }

        private void TouchEngineHelper_TouchStart(Control Source, Point Location)
            {
            // Check if need to serve a Single Page Based event
            bool handled = false;
            SelectedPage.MouseEventCache_TouchSteerStart(Source, Location, ref handled);
            if (!handled)
                if (TouchSteerStart != null)
                    TouchSteerStart(Source, Location);
            }

        private void MouseEventCache_TouchSteering(Control Source, Point Location, byte Angle16, int Distance)
            {
            // Check if need to serve a Single Page Based event
            bool handled = false;
            SelectedPage.MouseEventCache_TouchSteering(Source, Location, Angle16, Distance, ref handled);
            if (!handled)
                if (TouchSteering != null)
                    TouchSteering(Source, Location, Angle16, Distance);
            }

        private void MouseEventCache_TouchSteered(Control Source, Point Location, byte Angle16, int Distance)
            {
            // Check if need to serve a Single Page Based event
            bool handled = false;
            SelectedPage.MouseEventCache_TouchSteered(Source, Location, Angle16, Distance, ref handled);
            if (!handled)
                if (TouchSteered != null)
                    TouchSteered(Source, Location, Angle16, Distance);
            }

        private void Control_MouseDown(object sender, MouseEventArgs e)
            {
            // Adapter for non-multitouch systems
            if (sender is Control)
                TouchEngineHelper.OnStart((Control)sender, e);

            // Resume accumulation in case it stopped
            TouchEngineHelper.Accumulate = true;

            currentTargetControl = (sender as Control);
            mouseDown = true;
            firstMousePoint = e.Location;
            lastMousePoint = e.Location;
            lastMouseAdvancedPoint = e.Location;
            lastMouseHitTime = DateTime.Now;
            totalMouseDistance = 0;
            absMouseDistanceX = 0;
            absMouseDistanceY = 0;

            lastFormationTotalDistance = 0;
            activeAngleDistance = 0;
            FormationAngleList.Clear();

            // Formation sampling is armed per press only while ExtendedGestures is set.
            advancedFormationActive = ExtendedGestures;

            // Each press starts unclassified; the type is decided once, by time during moves or on
            // release.
            currentMouseDragType = MouseDragType.Undefined;
            }
        private void Control_MouseUp(object sender, MouseEventArgs e)
            {
            // Adapter for non-multitouch systems
            if (sender is Control)
                TouchEngineHelper.OnStop((Control)sender, e);

            mouseDown = false;

            /* PAGE COMMANDS */
            // If not identified yet (mouse drag finished before test interval), consider it a page command if content manipulation events were not required
            if (MouseDragType.Undefined == currentMouseDragType)
                EvaluateMouseDragType();

            // If identified as page command
            if (MouseDragType.Page == currentMouseDragType || ContentShiftRequired())
                {
                // Normalize values so that they are not resolution dependant
                double distX = AdjustDistanceX(lastMousePoint.X - firstMousePoint.X);
                double distY = AdjustDistanceY(lastMousePoint.Y - firstMousePoint.Y);

                // Check that the angle was mostly straight from origin to destiny
                if (Math.Abs(Math.Abs(distX) - absMouseDistanceX) + Math.Abs(Math.Abs(distY) - absMouseDistanceY) <= mousePagingDeviationThreshold)
                    IdentifyPageCommand((int)distX, (int)distY, currentTargetControl);
                }

            /* FORMATION COMMANDS */
            if (MouseDragType.Content != currentMouseDragType)
                {
                // Advanced Formation: needs to take last movement into account
                // Normalize values so that they are not resolution dependant
                double distX = AdjustDistanceX(e.Location.X - lastMousePoint.X);
                // The last stretch from the final tracked point to the release point is fed in
                // with completion set, which forces a final sample.
                double distY = AdjustDistanceY(e.Location.Y - lastMousePoint.Y);
                ProcessAdvancedFormationData(e.Location, distX, distY, true);
                }

            if (FormationAngleList.Count > 0)
                {
                for (int n = 0; n < FormationAngleList.Count; n++)
                    {
                    DBG("ANGLE: " + GetAngleDegrees(FormationAngleList[n].AngleInt32) + ", D: " + FormationAngleList[n].Distance);
                    }
                }

            currentTargetControl = null;
            }

        private void Control_MouseMove(object sender, MouseEventArgs e)
            {
            // Adapter for non-multitouch systems
            if (sender is Control)
                TouchEngineHelper.OnMove((Control)sender, e);

            if (mouseDown)
                {
                // Page commands
                if (MouseDragType.Undefined == currentMouseDragType || MouseDragType.Page == currentMouseDragType || ContentShiftRequired())
                    {
                    // Normalize values so that they are not resolution dependant
                    double distX = AdjustDistanceX(e.Location.X - lastMousePoint.X);
                    double distY = AdjustDistanceY(e.Location.Y - lastMousePoint.Y);
                    absMouseDistanceX += Math.Abs(distX);
                    absMouseDistanceY += Math.Abs(distY);

                    lastMousePoint = e.Location;

                    if (MouseDragType.Undefined == currentMouseDragType)
                        {
                        // Evaluate Page vs. Content 
                        if ((DateTime.Now - lastMouseHitTime).TotalMilliseconds >= internPagingTestInterval)
                            {
                            EvaluateMouseDragType();
                            }
                        else
                            {
                            int total = (int)Math.Sqrt(distX * distX + distY * distY);
                            totalMouseDistance += total;
                            }
                        }

                    // Formations
                    ProcessAdvancedFormationData(e.Location, distX, distY, false);
                    }
                }
            }

        private void ProcessAdvancedFormationData(Point mouseLocation, double distX, double distY, bool completion)
            {
            if (MouseDragType.Content != currentMouseDragType && advancedFormationActive)
                {
                // Measure (approximately) the hypotenuse
                lastFormationTotalDistance += (int)Math.Sqrt(distX * distX + distY * distY);

                // Evaluate Angle
                double distAngleX = AdjustDistanceX(mouseLocation.X - lastMouseAdvancedPoint.X);
                double distAngleY = AdjustDistanceY(mouseLocation.Y - lastMouseAdvancedPoint.Y);
                int total = (int)Math.Sqrt(distAngleX * distAngleX + distAngleY * distAngleY);

                // A sample is taken only once the pointer is more than FormationDetectionScale (70
                // thousandths of the panel) from the last sample point, or on release.
                if (total > internFormationDetectionScale || completion)
                    {
                    // If the path walked since the last sample is over twice the straight distance
                    // to it, the movement is too erratic for a formation. Sampling stops for the
                    // rest of this press and the list is emptied. Example: a 150-unit path to a
                    // point 70 units away exceeds 140 and aborts.
                    if (lastFormationTotalDistance > total * 2)
                        {
                        advancedFormationActive = false;
                        FormationAngleList.Clear();
                        return;
                        }
                    lastFormationTotalDistance = 0;

                    lastMouseAdvancedPoint = mouseLocation;

                    Int32 angleInt32 = EvaluateAngleAsInt32(distAngleX, distAngleY);

                    // The first sample only records the starting angle, with distance 0, and the
                    // starting quadrant of the circle track.
                    if (FormationAngleList.Count == 0)
                        {
                        // Initial angle
                        FormationAngleList.Add(new FormationAngleData(angleInt32, 0));
                        // Turning gesture detection
                        ResetCircleQuadrantsTrack(angleInt32);
                        }
                    else
                        {
                        // Distance since the last stored formation; it is stored with the next one
                        // and then zeroed.
                        activeAngleDistance += total;

                        // Evaluate Distance difference and change data as need be
                        if (Math.Abs(angleInt32 - lastFormationAngleInt32) > internFormationAngleChange || completion)
                            {
                            FormationAngleList.Add(new FormationAngleData(angleInt32, activeAngleDistance));

                            // Turning gesture detection
                            byte quadrant = GetAngleQuadrant(angleInt32);
                            DBG("quadrant = " + quadrant);
                            // Circle tracking reacts only to quadrant changes. Each new quadrant
                            // is marked as visited. Returning to a visited quadrant before all
                            // four are marked restarts the track from the current one. The first
                            // change after all four are marked reports a circle.
                            if (quadrant != lastAngleCircleQuadrant)
                                {
                                // Count number of triggered quadrants
                                int numberOfTriggeredQuadrants = 0;
                                for (int n = 0; n < angleCircleQuadrants.Length; n++)
                                    if (angleCircleQuadrants[n])
                                        numberOfTriggeredQuadrants++;

                                if (4 == numberOfTriggeredQuadrants)
                                    {
                                    // The sign of the step gives the direction. Clockwise steps 3
                                    // → 0 and 1 → 2 give 3 and -1; anticlockwise steps 2 → 1 and 0
                                    // → 3 give 1 and -3. Example: starting in 1 and passing 2, 3,
                                    // 0 marks all four, then the step 0 → 1 gives -1, clockwise. A
                                    // jump to the opposite quadrant (±2) reports nothing and
                                    // leaves the track as it is.
                                    int quadrantStep = lastAngleCircleQuadrant - quadrant;

                                    // Ignore Upper changes. South Changes are ignored too since we might be evaluating the last (very rare)
                                    if (2 != Math.Abs(quadrantStep))
                                        {
                                        bool clockwise = true;
                                        if (1 == quadrantStep || -3 == quadrantStep) { clockwise = false; }

                                        CircleDetected(clockwise);
                                        // Restarting from the current quadrant means the next
                                        // circle needs another full sweep.
                                        ResetCircleQuadrantsTrack(angleInt32);
                                        }
                                    }
                                else
                                    if (angleCircleQuadrants[quadrant])
                                        {
                                        // Backtrack
                                        ResetCircleQuadrantsTrack(angleInt32);
                                        }
                                    else
                                        {
                                        // First visit to this quadrant; it becomes the reference
                                        // for the sign of the next step.
                                        angleCircleQuadrants[quadrant] = true;
                                        lastAngleCircleQuadrant = quadrant;
                                        }
                                }

                            activeAngleDistance = 0;
                            }
                        }

                    // Updated on every sample, stored or not. A slow curve that turns less than 15
                    // degrees per sample therefore adds no formation until release.
                    lastFormationAngleInt32 = angleInt32;
                    }
                }
            }

        private void ResetCircleQuadrantsTrack(int angleInt32)
            {
            for (int n = 0; n < angleCircleQuadrants.Length; n++)
                {
                angleCircleQuadrants[n] = false;
                }

            // The starting quadrant counts as visited, so three more quadrants complete the set.
            lastAngleCircleQuadrant = GetAngleQuadrant(angleInt32);
            angleCircleQuadrants[lastAngleCircleQuadrant] = true;
            }

        private Timer timer_TransitionAnimation;

        /// <summary>
        /// Enable additonal effects during page transitions
        /// </summary>
        /// <param name="anchorStyles"></param>
        private void AnimateShift(AnchorStyles anchorStyles)
            {
            Point location = new Point(0, 0);
            Size size = Size;
            TransitionAnimationTarget = new Point(0, 0);

            // Right and Bottom start the 32 px strip at the far edge and move it toward 0; Left
            // and Top start it at 0 and move it toward Width or Height.
            if (AnchorStyles.Right == anchorStyles)
                {
                location.X = Width - 32;
                size.Width = 32;
                }
            else if (AnchorStyles.Left == anchorStyles)
                {
                size.Width = 32;
                TransitionAnimationTarget.X = Width;
                }
            else if (AnchorStyles.Bottom == anchorStyles)
                {
                location.Y = Height - 32;
                size.Height = 32;
                }
            else if (AnchorStyles.Top == anchorStyles)
                {
                size.Height = 32;
                TransitionAnimationTarget.Y = Height;
                }

            panel_TransitionSimulation.Location = location;
            panel_TransitionSimulation.Size = size;
            panel_TransitionSimulation.Visible = true;

            // Runs synchronously on the calling thread: it sleeps 15 ms per step, repaints the
            // strip, which no message loop would paint meanwhile, and calls the tick handler
            // directly until the strip leaves the control, so the page switch waits for the
            // animation. Example at the 633 px default width, shifting right: the strip
            // starts at 601, steps by 126 to 475, 349, 223, 97 and -29, then hides.
            while (panel_TransitionSimulation.Visible)
                {
                System.Threading.Thread.Sleep(15);
                panel_TransitionSimulation.Refresh();
                timer_TransitionAnimation_Tick(null, null);
                }
            }

        Point TransitionAnimationTarget = new Point(0, 0);
        private void timer_TransitionAnimation_Tick(object sender, EventArgs e)
            {
            // Only one axis moves per step, and the other stays at its target of 0. Leaving the
            // bounds on any side ends the animation.
            if (panel_TransitionSimulation.Location.X >= 0 &&
                panel_TransitionSimulation.Location.Y >= 0 &&
                panel_TransitionSimulation.Location.X < Width &&
                panel_TransitionSimulation.Location.Y < Height)
                {
                if (panel_TransitionSimulation.Location.X > TransitionAnimationTarget.X)
                    {
                    panel_TransitionSimulation.Left -= Width / 5;
                    }
                else if (panel_TransitionSimulation.Location.X < TransitionAnimationTarget.X)
                    {
                    panel_TransitionSimulation.Left += Width / 5;
                    }
                else if (panel_TransitionSimulation.Location.Y > TransitionAnimationTarget.Y)
                    {
                    panel_TransitionSimulation.Top -= Height / 5;
                    }
                else if (panel_TransitionSimulation.Location.Y < TransitionAnimationTarget.Y)
                    {
                    panel_TransitionSimulation.Top += Height / 5;
                    }
                }
            else
                {
                panel_TransitionSimulation.Visible = false;
                }
            }

        #region Component Designer generated code

        private IContainer components = null;
        private Panel panel_Main;
        private Panel panel_R;
        private Panel panel_L;
        private Panel panel_B;
        private Panel panel_T;
        private Panel panel_Arrows;
        private Button button_NavLeft;
        private Button button_NavUp;
        private Button button_NavRight;
        private Button button_NavDown;
        private ImageList imageList_Arrows;
        private Button button_NavHome;
        private Panel panel_TransitionSimulation;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        private void InitializeComponent()
            {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GestureControl));
            this.panel_Main = new Panel();
            this.panel_R = new Panel();
            this.panel_L = new Panel();
            this.panel_B = new Panel();
            this.panel_T = new Panel();
            this.panel_Arrows = new Panel();
            this.button_NavHome = new Button();
            this.imageList_Arrows = new ImageList(this.components);
            this.button_NavRight = new Button();
            this.button_NavDown = new Button();
            this.button_NavUp = new Button();
            this.button_NavLeft = new Button();
            this.timer_Arrows = new Timer(this.components);
            this.panel_TransitionSimulation = new Panel();
            this.timer_TransitionAnimation = new Timer(this.components);
            this.panel_Arrows.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Main
            // 
            this.panel_Main.Dock = DockStyle.Fill;
            this.panel_Main.Location = new Point(4, 4);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new Size(625, 415);
            this.panel_Main.TabIndex = 0;
            this.panel_Main.ControlAdded += new ControlEventHandler(this.panel_Main_ControlAdded);
            this.panel_Main.ControlRemoved += new ControlEventHandler(this.panel_Main_ControlRemoved);
            this.panel_Main.MouseDown += new MouseEventHandler(this.panel_Main_MouseDown);
            this.panel_Main.MouseMove += new MouseEventHandler(this.panel_Main_MouseMove);
            this.panel_Main.MouseUp += new MouseEventHandler(this.panel_Main_MouseUp);
            // 
            // panel_R
            // 
            this.panel_R.BackColor = Color.FromArgb(224, 224, 224);
            this.panel_R.Dock = DockStyle.Right;
            this.panel_R.Enabled = false;
            this.panel_R.Location = new Point(629, 0);
            this.panel_R.Name = "panel_R";
            this.panel_R.Size = new Size(4, 423);
            this.panel_R.TabIndex = 1;
            this.panel_R.MouseMove += new MouseEventHandler(this.panel_NavInd_MouseMove);
            // 
            // panel_L
            // 
            this.panel_L.BackColor = Color.FromArgb(224, 224, 224);
            this.panel_L.Dock = DockStyle.Left;
            this.panel_L.Enabled = false;
            this.panel_L.Location = new Point(0, 0);
            this.panel_L.Name = "panel_L";
            this.panel_L.Size = new Size(4, 423);
            this.panel_L.TabIndex = 2;
            this.panel_L.MouseMove += new MouseEventHandler(this.panel_NavInd_MouseMove);
            // 
            // panel_B
            // 
            this.panel_B.BackColor = Color.FromArgb(224, 224, 224);
            this.panel_B.Dock = DockStyle.Bottom;
            this.panel_B.Enabled = false;
            this.panel_B.Location = new Point(4, 419);
            this.panel_B.Name = "panel_B";
            this.panel_B.Size = new Size(625, 4);
            this.panel_B.TabIndex = 3;
            this.panel_B.MouseMove += new MouseEventHandler(this.panel_NavInd_MouseMove);
            // 
            // panel_T
            // 
            this.panel_T.BackColor = Color.FromArgb(224, 224, 224);
            this.panel_T.Dock = DockStyle.Top;
            this.panel_T.Enabled = false;
            this.panel_T.Location = new Point(4, 0);
            this.panel_T.Name = "panel_T";
            this.panel_T.Size = new Size(625, 4);
            this.panel_T.TabIndex = 4;
            this.panel_T.MouseMove += new MouseEventHandler(this.panel_NavInd_MouseMove);
            // 
            // panel_Arrows
            // 
            this.panel_Arrows.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.panel_Arrows.BackColor = Color.LightGray;
            this.panel_Arrows.BorderStyle = BorderStyle.FixedSingle;
            this.panel_Arrows.Controls.Add(this.button_NavHome);
            this.panel_Arrows.Controls.Add(this.button_NavRight);
            this.panel_Arrows.Controls.Add(this.button_NavDown);
            this.panel_Arrows.Controls.Add(this.button_NavUp);
            this.panel_Arrows.Controls.Add(this.button_NavLeft);
            this.panel_Arrows.Location = new Point(420, 16);
            this.panel_Arrows.Name = "panel_Arrows";
            this.panel_Arrows.Size = new Size(199, 45);
            this.panel_Arrows.TabIndex = 5;
            this.panel_Arrows.Visible = false;
            this.panel_Arrows.MouseMove += new MouseEventHandler(this.panel_Arrows_MouseMove);
            // 
            // button_NavHome
            // 
            this.button_NavHome.BackColor = Color.FromArgb(243, 243, 243);
            this.button_NavHome.FlatAppearance.BorderSize = 0;
            this.button_NavHome.FlatAppearance.MouseDownBackColor = Color.FromArgb(158, 189, 239);
            this.button_NavHome.FlatAppearance.MouseOverBackColor = Color.FromArgb(225, 239, 251);
            this.button_NavHome.FlatStyle = FlatStyle.Flat;
            this.button_NavHome.Font = new Font("Segoe UI Light", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button_NavHome.ImageIndex = 0;
            this.button_NavHome.ImageList = this.imageList_Arrows;
            this.button_NavHome.Location = new Point(81, 4);
            this.button_NavHome.Name = "button_NavHome";
            this.button_NavHome.Size = new Size(34, 34);
            this.button_NavHome.TabIndex = 4;
            this.button_NavHome.UseVisualStyleBackColor = false;
            this.button_NavHome.Click += new EventHandler(this.button_NavHome_Click);
            // 
            // imageList_Arrows
            // 
            this.imageList_Arrows.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList_Arrows.ImageStream")));
            this.imageList_Arrows.TransparentColor = Color.Transparent;
            this.imageList_Arrows.Images.SetKeyName(0, "Blue Arrow Home.png");
            this.imageList_Arrows.Images.SetKeyName(1, "Blue Arrow Left.png");
            this.imageList_Arrows.Images.SetKeyName(2, "Blue Arrow Up.png");
            this.imageList_Arrows.Images.SetKeyName(3, "Blue Arrow Down.png");
            this.imageList_Arrows.Images.SetKeyName(4, "Blue Arrow Right.png");
            // 
            // button_NavRight
            // 
            this.button_NavRight.BackColor = Color.FromArgb(243, 243, 243);
            this.button_NavRight.FlatAppearance.BorderSize = 0;
            this.button_NavRight.FlatAppearance.MouseDownBackColor = Color.FromArgb(158, 189, 239);
            this.button_NavRight.FlatAppearance.MouseOverBackColor = Color.FromArgb(225, 239, 251);
            this.button_NavRight.FlatStyle = FlatStyle.Flat;
            this.button_NavRight.Font = new Font("Segoe UI Light", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button_NavRight.ImageIndex = 4;
            this.button_NavRight.ImageList = this.imageList_Arrows;
            this.button_NavRight.Location = new Point(157, 4);
            this.button_NavRight.Name = "button_NavRight";
            this.button_NavRight.Size = new Size(34, 34);
            this.button_NavRight.TabIndex = 3;
            this.button_NavRight.UseVisualStyleBackColor = false;
            this.button_NavRight.Click += new EventHandler(this.button_NavRight_Click);
            this.button_NavRight.MouseMove += new MouseEventHandler(this.panel_Arrows_MouseMove);
            // 
            // button_NavDown
            // 
            this.button_NavDown.BackColor = Color.FromArgb(243, 243, 243);
            this.button_NavDown.FlatAppearance.BorderSize = 0;
            this.button_NavDown.FlatAppearance.MouseDownBackColor = Color.FromArgb(158, 189, 239);
            this.button_NavDown.FlatAppearance.MouseOverBackColor = Color.FromArgb(225, 239, 251);
            this.button_NavDown.FlatStyle = FlatStyle.Flat;
            this.button_NavDown.Font = new Font("Segoe UI Light", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button_NavDown.ImageIndex = 3;
            this.button_NavDown.ImageList = this.imageList_Arrows;
            this.button_NavDown.Location = new Point(119, 4);
            this.button_NavDown.Name = "button_NavDown";
            this.button_NavDown.Size = new Size(34, 34);
            this.button_NavDown.TabIndex = 2;
            this.button_NavDown.UseVisualStyleBackColor = false;
            this.button_NavDown.Click += new EventHandler(this.button_NavDown_Click);
            this.button_NavDown.MouseMove += new MouseEventHandler(this.panel_Arrows_MouseMove);
            // 
            // button_NavUp
            // 
            this.button_NavUp.BackColor = Color.FromArgb(243, 243, 243);
            this.button_NavUp.FlatAppearance.BorderSize = 0;
            this.button_NavUp.FlatAppearance.MouseDownBackColor = Color.FromArgb(158, 189, 239);
            this.button_NavUp.FlatAppearance.MouseOverBackColor = Color.FromArgb(225, 239, 251);
            this.button_NavUp.FlatStyle = FlatStyle.Flat;
            this.button_NavUp.Font = new Font("Segoe UI Light", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button_NavUp.ImageIndex = 2;
            this.button_NavUp.ImageList = this.imageList_Arrows;
            this.button_NavUp.Location = new Point(43, 4);
            this.button_NavUp.Name = "button_NavUp";
            this.button_NavUp.Size = new Size(34, 34);
            this.button_NavUp.TabIndex = 1;
            this.button_NavUp.UseVisualStyleBackColor = false;
            this.button_NavUp.Click += new EventHandler(this.button_NavUp_Click);
            this.button_NavUp.MouseMove += new MouseEventHandler(this.panel_Arrows_MouseMove);
            // 
            // button_NavLeft
            // 
            this.button_NavLeft.BackColor = Color.FromArgb(243, 243, 243);
            this.button_NavLeft.FlatAppearance.BorderSize = 0;
            this.button_NavLeft.FlatAppearance.MouseDownBackColor = Color.FromArgb(158, 189, 239);
            this.button_NavLeft.FlatAppearance.MouseOverBackColor = Color.FromArgb(225, 239, 251);
            this.button_NavLeft.FlatStyle = FlatStyle.Flat;
            this.button_NavLeft.Font = new Font("Segoe UI Light", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button_NavLeft.ImageIndex = 1;
            this.button_NavLeft.ImageList = this.imageList_Arrows;
            this.button_NavLeft.Location = new Point(5, 4);
            this.button_NavLeft.Name = "button_NavLeft";
            this.button_NavLeft.Size = new Size(34, 34);
            this.button_NavLeft.TabIndex = 0;
            this.button_NavLeft.UseVisualStyleBackColor = false;
            this.button_NavLeft.Click += new EventHandler(this.button_NavLeft_Click);
            this.button_NavLeft.MouseMove += new MouseEventHandler(this.panel_Arrows_MouseMove);
            // 
            // timer_Arrows
            // 
            this.timer_Arrows.Interval = 1200;
            this.timer_Arrows.Tick += new EventHandler(this.timer_Arrows_Tick);
            // 
            // panel_TransitionSimulation
            // 
            this.panel_TransitionSimulation.BackColor = Color.Black;
            this.panel_TransitionSimulation.Location = new Point(0, 0);
            this.panel_TransitionSimulation.Name = "panel_TransitionSimulation";
            this.panel_TransitionSimulation.Size = new Size(200, 100);
            this.panel_TransitionSimulation.TabIndex = 6;
            this.panel_TransitionSimulation.Visible = false;
            // 
            // timer_TransitionAnimation
            // 
            this.timer_TransitionAnimation.Interval = 15;
            this.timer_TransitionAnimation.Tick += new EventHandler(this.timer_TransitionAnimation_Tick);
            // 
            // GestureControl
            // 
            this.Controls.Add(this.panel_TransitionSimulation);
            this.Controls.Add(this.panel_Arrows);
            this.Controls.Add(this.panel_Main);
            this.Controls.Add(this.panel_T);
            this.Controls.Add(this.panel_B);
            this.Controls.Add(this.panel_L);
            this.Controls.Add(this.panel_R);
            this.Name = "GestureControl";
            this.Size = new Size(633, 423);
            this.ControlAdded += new ControlEventHandler(this.GestureControl_ControlAdded);
            this.MouseClick += new MouseEventHandler(this.GestureControl_MouseClick);
            this.MouseMove += new MouseEventHandler(this.GestureControl_MouseMove);
            this.panel_Arrows.ResumeLayout(false);
            this.ResumeLayout(false);
            }

        #endregion
        }
    }
