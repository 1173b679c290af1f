/*
 * Defines a panel that acts as one page in a grid of touch-navigable pages. Four properties link
 * it to the neighbouring pages above, below, left and right, and each change to a link calls one
 * refresh callback so whatever draws the navigation indicators can update. The page declares
 * events for page shifts, diagonal extensions, content shifts and drag notices but never raises
 * them itself. Its internal Call and Notify methods let other code in the assembly raise them,
 * passing ref flags through so subscribers can veto or claim an action. Mouse wheel input from the
 * base control is re-raised through the page's own MouseWheel event.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DynamicUILibrary;

namespace DaldaRex
{
    public partial class GesturePage : Panel
    {
        /// <summary>
        /// Neighbour links, each null when there is no page in that direction. Within this class
        /// they are written only through the Next properties, so the refresh callback always runs
        /// after a change.
        /// </summary>
        private GesturePage internNextUp;
        private GesturePage internNextDown;
        private GesturePage internNextLeft;
        private GesturePage internNextRight;

        /// <summary>
        /// This is a public delegate field, not an event, so any holder of the page can replace or
        /// clear it by plain assignment. While it is null, link changes refresh nothing.
        /// </summary>
        public RefreshNavigationIndicatorsDelegate OnRefreshNavigationIndicators;

        #region ** Delegates **
        /// <summary>
        /// In each delegate that takes a ref bool, a handler reports back through that flag. With
        /// several subscribers they run in order, each sees the value left by the one before, and
        /// the last write wins.
        /// </summary>
        public delegate void ContentShiftHandler(Control Target, int Angle, int Distance, ref bool Handled);
        public delegate void GestureByMouseDragHandler();
        public delegate void PageExtensionHandler(NavigationDirection direction, ref bool Handled);
        public delegate void PagePreShiftHandler(NavigationDirection direction, GesturePage toPage, ref bool allow);
        public delegate void PageShiftHandler(NavigationDirection direction, GesturePage toPage);
        public delegate void RefreshNavigationIndicatorsDelegate();
        public delegate void TouchIsContentHandler();
        public delegate void TouchSteerStartEventHandler(Control Source, Point Location, ref bool Handled);
        public delegate void TouchSteeredEventHandler(Control Source, Point Location, byte Angle16, int Distance, ref bool Handled);
        public delegate void TouchSteeringEventHandler(Control Source, Point Location, byte Angle16, int Distance, ref bool Handled);
        public delegate void TouchTapEventHandler(Control Source, Point Location, ref bool Handled);
        #endregion

        /// <summary>
        /// Forwards the inherited MouseWheel event to the MouseWheel event that the gestures part
        /// of this class declares again under the same name.
        /// </summary>
        public GesturePage()
        {
            base.MouseWheel += new MouseEventHandler(GesturePage_MouseWheel);
        }

        /// <summary>
        /// Gives code inside the assembly the page itself, typed as a Panel.
        /// </summary>
        internal Panel Surface
        {
            get { return this; }
        }

        #region ** Navigation **
        /// <summary>
        /// The designer serializes this link into generated code, so neighbour wiring set in the
        /// designer is restored when the form is built.
        /// </summary>
        [Category("MultiTouch")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Navigation page on the top")]
        public GesturePage NextUp
        {
            get { return internNextUp; }
            // Every assignment triggers a refresh, even one that sets the same page again or sets
            // null. The other three links behave the same way.
            set
            {
                internNextUp = value;
                RefreshNavigationIndicators();
            }
        }

        [Category("MultiTouch")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Navigation page on the bottom")]
        public GesturePage NextDown
        {
            get { return internNextDown; }
            set
            {
                internNextDown = value;
                RefreshNavigationIndicators();
            }
        }

        [Category("MultiTouch")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Navigation page on the left")]
        public GesturePage NextLeft
        {
            get { return internNextLeft; }
            set
            {
                internNextLeft = value;
                RefreshNavigationIndicators();
            }
        }

        [Category("MultiTouch")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Navigation page on the right")]
        public GesturePage NextRight
        {
            get { return internNextRight; }
            set
            {
                internNextRight = value;
                RefreshNavigationIndicators();
            }
        }

        /// <summary>
        /// Only the getter is overridden, and it returns the base value. The setter stays the one
        /// inherited from Panel, so Dock behaves as on any panel.
        /// </summary>
        public override DockStyle Dock
        {
            get { return base.Dock; }
        }

        /// <summary>
        /// Called after each link change. It does nothing while no callback is assigned.
        /// </summary>
        protected void RefreshNavigationIndicators()
        {
            if (OnRefreshNavigationIndicators != null)
            {
                OnRefreshNavigationIndicators();
            }
        }
        #endregion
        
        #region ** Events **
        [Category("MultiTouch")]
        [Description("Notification: last mouse left button drag was identified as a command or page shift")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GestureByMouseDragHandler GestureByMouseDrag;

        [Category("MultiTouch")]
        [Description("Page is about to shift")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event PagePreShiftHandler PageShiftStart;

        [Category("MultiTouch")]
        [Description("Page is done shiftnig")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event PageShiftHandler PageShifted;

        [Category("MultiTouch")]
        [Description("Extended (diagonal) Shift")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event PageExtensionHandler PageExtension;

        [Category("MultiTouch")]
        [Description("Extended (diagonal) Shift")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event ContentShiftHandler ContentShift;

        [Category("MultiTouch")]
        [Description("Indicates that the current mouse drag is not a page shift or a gesture")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event TouchIsContentHandler TouchIsContent;
        
        #endregion        

        /// <summary>
        /// Raises GestureByMouseDrag, whose handlers take no arguments.
        /// </summary>
        internal void NotifyGestureByMouseDrag(GesturePage fromPage)
        {
            if (GestureByMouseDrag != null) GestureByMouseDrag();
        }

        /// <summary>
        /// allow goes by reference through every subscriber, so the caller reads the final verdict
        /// after all handlers have run. With no subscriber, allow keeps the value the caller passed
        /// in.
        /// </summary>
        internal void CallPageShiftStart(NavigationDirection direction, GesturePage toPage, ref bool allow)
        {
            if (PageShiftStart != null)
            {
                PageShiftStart(direction, toPage, ref allow);
            }
        }

        internal void CallPageShifted(NavigationDirection direction, GesturePage toPage)
        {
            if (PageShifted != null) PageShifted(direction, toPage);
        }

        /// <summary>
        /// Handled works like allow in CallPageShiftStart: the caller sees the last value written,
        /// or its own value when nobody is subscribed.
        /// </summary>
        internal void CallPageExtension(NavigationDirection direction, ref bool Handled)
        {
            if (PageExtension != null)
            {
                PageExtension(direction, ref Handled);
            }
        }

        /// <summary>
        /// Target, Angle and Distance reach subscribers unchanged. Handled comes back to the caller
        /// by reference.
        /// </summary>
        internal void CallContentShift(Control Target, int Angle, int Distance, ref bool Handled)
        {
            if (ContentShift != null)
            {
                ContentShift(Target, Angle, Distance, ref Handled);
            }
        }

        internal void NotifyTouchIsContent()
        {
            if (TouchIsContent != null)
            {
                TouchIsContent();
            }
        }


        /// <summary>
        /// Returns true as soon as at least one ContentShift handler is subscribed, whether or not
        /// any handler would set Handled.
        /// </summary>
        internal bool ContentShiftRequired()
        {
            return ContentShift != null;
        }
    }
}
