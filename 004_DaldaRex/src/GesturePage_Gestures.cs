/*
 * Turns Windows touch gesture messages into typed page events. WndProc catches WM_GESTURE and
 * reads the gesture details from the handle in LParam. InternalHandleGestureEvent then offers them
 * to the raw event first and, unless a raw handler claims the message, dispatches by gesture ID to
 * the start, end, zoom, pan, rotate, two-finger tap, press-and-tap or unknown event. Whether the
 * message was claimed decides who closes the gesture handle: default processing or the page
 * itself. Circle and single-finger touch events are not derived here; CircleDetected and the
 * public MouseEventCache methods let other code raise them, passing a ref handled flag through to
 * subscribers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DynamicUILibrary;
using System.Runtime.InteropServices;

namespace DaldaRex
{
    partial class GesturePage
    {
        #region ** EVENTS **        
        /// <summary>
        /// Raised before any specific event for every WM_GESTURE message. If a handler sets handled
        /// to true, the switch is skipped and WndProc closes the gesture handle itself instead of
        /// calling default processing.
        /// </summary>
        [Description("Raw Gesture event as it is sent by the system. Set handled to true to override the specific events dispatch chain")]
        [Category("MultiTouch")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event RawGestureEventHandler RawGestureEvent;
        
        /// <summary>
        /// GestureStart and GestureEnd both receive the source page and the gesture's dwSequenceID,
        /// which subscribers can use to pair a start with its end.
        /// </summary>
        [Category("MultiTouch")]
        [Description("Indicates that a new Gesture Sequence is starting")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GestureSequenceEventHandler GestureStart;

        [Category("MultiTouch")]
        [Description("Indicates that a the Gesture Sequence has ended")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GestureSequenceEventHandler GestureEnd;

        [Category("MultiTouch")]
        [Description("User is using Gesture to Zoom in or out")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GestureZoomEventHandler GestureZoom;

        [Category("MultiTouch")]
        [Description("User is performing the Pan Gesture (two finger move)")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GesturePanEventHandler GesturePan;

        [Category("MultiTouch")]
        [Description("Rotate Gesture is starting. The angle is absolute")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GestureRotateStartEventHandler GestureRotateStart;

        [Category("MultiTouch")]
        [Description("User is rotating using Gesture. The angle is relative to the absolute value sent on start")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GestureRotationEventHandler GestureRotation;

        [Category("MultiTouch")]
        [Description("User tapped two fingers (press and release both fingers). Distance between fingers, Center of fingers")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GestureTwoTapEventHandler GestureTwoTap;

        [Category("MultiTouch")]
        [Description("User pressed a finger and while holding it tapped with another finger. Position of the first finger, Delta of the second from the first")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GesturePressAndTapEventHandler GesturePressAndTap;

        [Category("MultiTouch")]
        [Description("This is Gesture event was not parsed and dispatched")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GestureUnknownEventHandler GestureUnknown;

        /// <summary>
        /// Add and handle new event ADAPTER handlers 
        /// </summary>
        [Category("Mouse")]
        [Description("Mouse wheel was used")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public event MouseEventHandler MouseWheel;
        /// <summary>
        /// handle new event ADAPTER
        /// </summary>
        private void GesturePage_MouseWheel(object sender, MouseEventArgs e)
        {
            // Code that subscribes through a GesturePage reference lands on this redeclared event
            // rather than the inherited one, so the inherited event is forwarded here with the
            // original sender and arguments. With no subscriber, nothing further happens.
            if (MouseWheel != null) MouseWheel(sender, e);
        }
        #endregion

        protected override void WndProc(ref Message m)
        {
            // Only WM_GESTURE is intercepted; every other message goes straight to the base Panel.
            if (m.Msg == GestureInterop.WM_GESTURE)
            {
                // Only a raw handler can set this flag, because the specific events below get
                // no flag. After those events run, the message always reaches default
                // processing, once, even when they throw.
                bool handled = false;
                try
                {
                    GESTUREINFO gestureInfo = new GESTUREINFO();
                    // For WM_GESTURE, LParam carries the gesture info handle rather than
                    // coordinates.
                    IntPtr gestureHandle = m.LParam;
                    // GetGestureInfo needs cbSize set to the structure's size before the call.
                    gestureInfo.cbSize = (uint)Marshal.SizeOf(gestureInfo);
                    GestureInterop.GetGestureInfo(gestureHandle, ref gestureInfo);
                    InternalHandleGestureEvent(this, gestureInfo, ref handled);
                }
                catch
                {
                    // Any failure above, including one thrown by an event handler, drops a handled
                    // value that a raw handler had already set to true.
                    handled = false;
                }
                // Default processing closes the gesture info handle; a handled gesture skips it,
                // so the handle is closed here.
                if (!handled) base.WndProc(ref m);
                else GestureInterop.CloseGestureInfoHandle(m.LParam);
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Source is this page when called from WndProc. The raw event runs first, and the switch
        /// runs only if handled is still false afterwards. Specific events cannot change handled.
        /// </summary>
        private void InternalHandleGestureEvent(GesturePage Source, GESTUREINFO GestureInfo, ref bool handled)
        {
            if (RawGestureEvent != null) RawGestureEvent(Source, new GESTUREINFO(GestureInfo), ref handled);
            if (!handled)
            {
                // Each gesture ID raises at most one event. If that event has no subscriber, the
                // message goes on to default processing with no event raised beyond the raw one.
                switch (GestureInfo.dwID)
                {
                    case GestureInterop.GID_BEGIN:
                        if (GestureStart != null) GestureStart(Source, GestureInfo.dwSequenceID);
                        break;
                    case GestureInterop.GID_END:
                        if (GestureEnd != null) GestureEnd(Source, GestureInfo.dwSequenceID);
                        break;
                    // Zoom, pan and two-finger tap pass ullArguments undecoded and ptsLocation as
                    // a Point. Their status is the dwFlags bits kept by
                    // GestureControl.SequenceFlagsMask, cast to SequenceStatus.
                    case GestureInterop.GID_ZOOM:
                        if (GestureZoom != null) GestureZoom(Source, GestureInfo.ullArguments, new Point(GestureInfo.ptsLocation.x, GestureInfo.ptsLocation.y), (SequenceStatus)(GestureInfo.dwFlags & GestureControl.SequenceFlagsMask));
                        break;
                    case GestureInterop.GID_PAN:
                        if (GesturePan != null) GesturePan(Source, GestureInfo.ullArguments, new Point(GestureInfo.ptsLocation.x, GestureInfo.ptsLocation.y), (SequenceStatus)(GestureInfo.dwFlags & GestureControl.SequenceFlagsMask));
                        break;
                    case GestureInterop.GID_ROTATE:
                        // Only the GF_BEGIN bit is tested. A rotate message with that bit goes to
                        // GestureRotateStart, which gets no status. Every rotate message without
                        // it, including an end message that lacks the bit, goes to
                        // GestureRotation.
                        if (GestureInterop.GF_BEGIN == (GestureInfo.dwFlags & GestureInterop.GF_BEGIN))
                        {
                            if (GestureRotateStart != null)
                            {
                                GestureRotateStart(Source, GestureInterop.GID_ROTATE_ANGLE_FROM_ARGUMENT(GestureInfo.ullArguments), new Point(GestureInfo.ptsLocation.x, GestureInfo.ptsLocation.y));
                            }
                        }
                        else
                        {
                            if (GestureRotation != null)
                            {
                                GestureRotation(Source, GestureInterop.GID_ROTATE_ANGLE_FROM_ARGUMENT(GestureInfo.ullArguments), new Point(GestureInfo.ptsLocation.x, GestureInfo.ptsLocation.y), (SequenceStatus)(GestureInfo.dwFlags & GestureControl.SequenceFlagsMask));
                            }
                        }
                        break;
                    case GestureInterop.GID_TWOFINGERTAP:
                        if (GestureTwoTap != null) GestureTwoTap(Source, GestureInfo.ullArguments, new Point(GestureInfo.ptsLocation.x, GestureInfo.ptsLocation.y), (SequenceStatus)(GestureInfo.dwFlags & GestureControl.SequenceFlagsMask));
                        break;
                    case GestureInterop.GID_PRESSANDTAP:
                        {
                            // The low 32 bits of ullArguments hold the delta as Win32's POINTS:
                            // signed 16-bit x, then y. For example, 0x012CFFFB gives (-5, 300).
                            Point delta = new Point((Int16)GestureInfo.ullArguments, (Int16)(GestureInfo.ullArguments >> 16));
                            Point location = new Point(GestureInfo.ptsLocation.x, GestureInfo.ptsLocation.y);
                            if (GesturePressAndTap != null) GesturePressAndTap(Source, location, delta, (SequenceStatus)(GestureInfo.dwFlags & GestureControl.SequenceFlagsMask));
                        }
                        break;
                    // Any ID without a case above reaches GestureUnknown. Its handlers get only
                    // the gesture info: no source page and no handled flag.
                    default:
                        if (GestureUnknown != null) GestureUnknown(new GESTUREINFO(GestureInfo));
                        break;
                }
            }
        }
        #region ** CIRCLE **
        [Category("MultiTouch")]
        [Description("Gesture indicating that the user completed a full circle")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event GestureCircleEventHandler GestureCircle;

        /// <summary>
        /// Raises GestureCircle with this page as the source. handled is passed by reference, so
        /// the caller sees what subscribers set, and it keeps its value when nobody is subscribed.
        /// </summary>
        internal void CircleDetected(bool clockwise, ref bool handled)
        {
            if (GestureCircle != null)
            {
                GestureCircle(this, clockwise, ref handled);
            }
        }
        #endregion

        #region ** TOUCH **

        [Category("MultiTouch")]
        [Description("Indicates finger press and release without move")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event TouchTapEventHandler TouchTap;

        [Category("MultiTouch")]
        [Description("Indicates finger press")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event TouchSteerStartEventHandler TouchSteerStart;

        [Category("MultiTouch")]
        [Description("Indicates finger press and move before release")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event TouchSteeringEventHandler TouchSteering;

        [Category("MultiTouch")]
        [Description("Indicates finger press and move before release")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public event TouchSteeredEventHandler TouchSteered;

        /// <summary>
        /// These four public methods have the shape of the touch delegates. Each re-raises its
        /// event with the same arguments and passes Handled by reference, so the caller sees what
        /// subscribers set; an event with no subscriber leaves Handled as it was passed.
        /// </summary>
        public void MouseEventCache_TouchTap(Control Source, Point Location, ref bool Handled)
        {
            if (TouchTap != null)
            {
                TouchTap(Source, Location, ref Handled);
            }
        }

        public void MouseEventCache_TouchSteerStart(Control Source, Point Location, ref bool Handled)
        {
            if (TouchSteerStart != null)
            {
                TouchSteerStart(Source, Location, ref Handled);
            }
        }

        /// <summary>
        /// Angle16 and Distance reach subscribers unchanged; the page does no conversion of either
        /// value.
        /// </summary>
        public void MouseEventCache_TouchSteering(Control Source, Point Location, byte Angle16, int Distance, ref bool Handled)
        {
            if (TouchSteering != null)
            {
                TouchSteering(Source, Location, Angle16, Distance, ref Handled);
            }
        }

        /// <summary>
        /// TouchSteered has the same signature as TouchSteering. The two differ only in which of
        /// these methods raises them.
        /// </summary>
        public void MouseEventCache_TouchSteered(Control Source, Point Location, byte Angle16, int Distance, ref bool Handled)
        {
            if (TouchSteered != null)
            {
                TouchSteered(Source, Location, Angle16, Distance, ref Handled);
            }
        }
        #endregion TOUCH
    }
}
