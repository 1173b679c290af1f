using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaRex
{
    /// <summary>
    /// Low level touch and steer identifier: turns the press, move and release of a mouse (or an
    /// emulated touch) into touch start, tap and steering events.
    /// </summary>
    public class TouchEngine
    {
        /// <summary>
        /// Marks a control class whose touch input comes from its own engine, so other engines
        /// leave it alone
        /// </summary>
        [AttributeUsage(AttributeTargets.Class, Inherited = true)]
        public sealed class Ignore : Attribute
        {
        }

        /// <summary>
        /// Finger press
        /// </summary>
        public event GestureControl.TouchSteerStartEventHandler TouchStart;
        /// <summary>
        /// Finger press and release without move
        /// </summary>
        public event GestureControl.TouchTapEventHandler TouchTap;
        /// <summary>
        /// Finger move while pressed
        /// </summary>
        public event GestureControl.TouchSteeringEventHandler TouchSteering;
        /// <summary>
        /// Finger release after a move
        /// </summary>
        public event GestureControl.TouchSteeredEventHandler TouchSteered;

        private bool pressed;
        private bool moved;
        private Point startPoint;
        private bool internAccumulate = true;
        private Control internAttachedControl;

        /// <summary>
        /// While false, the current press raises no more steering events
        /// </summary>
        public bool Accumulate
        {
            get
            {
                return internAccumulate;
            }
            set
            {
                internAccumulate = value;
            }
        }

        /// <summary>
        /// The engine listens to the mouse events of this control and of the controls inside it
        /// </summary>
        public Control AttachedControl
        {
            get
            {
                return internAttachedControl;
            }
            set
            {
                internAttachedControl = value;
                AttachControl(value);
            }
        }

        private void AttachControl(Control control)
        {
            control.MouseDown += Control_MouseDown;
            control.MouseMove += Control_MouseMove;
            control.MouseUp += Control_MouseUp;
            control.ControlAdded += Control_ControlAdded;
            foreach (Control child in control.Controls)
            {
                AttachControl(child);
            }
        }

        private void Control_ControlAdded(object sender, ControlEventArgs e)
        {
            AttachControl(e.Control);
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            OnStart((Control)sender, e);
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            OnMove((Control)sender, e);
        }

        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            OnStop((Control)sender, e);
        }

        public void OnStart(Control source, MouseEventArgs e)
        {
            pressed = true;
            moved = false;
            startPoint = e.Location;
            if (TouchStart != null)
            {
                TouchStart(source, e.Location);
            }
        }

        public void OnMove(Control source, MouseEventArgs e)
        {
            if (!pressed || e.Location == startPoint)
            {
                return;
            }
            moved = true;
            if (Accumulate && TouchSteering != null)
            {
                TouchSteering(source, e.Location, Angle16(e.Location), Distance(e.Location));
            }
        }

        public void OnStop(Control source, MouseEventArgs e)
        {
            if (!pressed)
            {
                return;
            }
            pressed = false;
            if (!moved && e.Location == startPoint)
            {
                if (TouchTap != null)
                {
                    TouchTap(source, e.Location);
                }
            }
            else if (Accumulate && TouchSteered != null)
            {
                TouchSteered(source, e.Location, Angle16(e.Location), Distance(e.Location));
            }
        }

        /// <summary>
        /// Sector of sixteen of the drag from the press point: up 0, right 4, down 7, left 11
        /// </summary>
        private byte Angle16(Point location)
        {
            return GestureControl.ConvertAngleUInt32ToHexaDecagon((UInt32)GestureControl.EvaluateAngleAsInt32(location.X - startPoint.X, location.Y - startPoint.Y));
        }

        /// <summary>
        /// Pixels from the press point
        /// </summary>
        private int Distance(Point location)
        {
            int dx = location.X - startPoint.X;
            int dy = location.Y - startPoint.Y;
            return (int)Math.Sqrt(dx * dx + dy * dy);
        }
    }
}
