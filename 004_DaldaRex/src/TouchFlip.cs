/*
 * A touch-driven selector that shows one entry of a string list, and optionally the image at the
 * same index of an image list, and moves the selection forward or back in response to swipe
 * gestures reported by a TouchEngine. The constructor connects the engine's start, steering,
 * steered and tap callbacks. Every selection change, whether from MenuList, ImageList,
 * SelectedIndex, SelectedItem or a gesture, goes through SelectIndex. SelectIndex wraps or clamps
 * the index, refreshes the picture and label, and raises SelectionChanged. A touch start records
 * the current index so that a gesture can move the selection at most one step away from it, and
 * switches the frame to its active image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaRex
{
    /// <summary>
    /// control for rotating different modes
    /// </summary>
    [TouchEngine.Ignore]
    [DefaultEvent("SelectionChanged")]
    public partial class TouchFlip : UserControl
    {
        /// <summary>
        /// delegate for active changes
        /// </summary>
        /// <param name="sender">The sending control</param>
        public delegate void TouchActiveHandler(Control sender);

        /// <summary>
        /// delegate for tapped events
        /// </summary>
        /// <param name="sender">The sending control</param>
        public delegate void TappedHandler(Control sender);

        /// <summary>
        /// delegate for selection changes
        /// </summary>
        /// <param name="sender">The sending control</param>
        /// <param name="oldIndex">old selected index</param>
        /// <param name="newIndex">new selevted index</param>
        public delegate void SelectionChangedHandler(Control sender, int oldIndex, int newIndex);

        /// <summary>
        /// Engine that turns raw input on this control into start, steering, steered and tap
        /// callbacks; it is bound to this control in the constructor.
        /// </summary>
        TouchEngine Engine = new TouchEngine();
        private string[] internMenuList;
        private ImageList internImageList;
        /// <summary>
        /// May hold -1 after MenuList or ImageList is replaced, or an out-of-range value while the
        /// menu list is empty; readers normalize it before use.
        /// </summary>
        private int internSelectedIndex;
        /// <summary>
        /// When true, stepping past either end wraps around to the other end; when false, the index
        /// is clamped to the first or last entry.
        /// </summary>
        private bool internRotation = false;

        private bool internInactive = true;

        /// <summary>
        /// Index captured at touch start; the steering handlers compare against it to allow only
        /// one step per gesture.
        /// </summary>
        private int steeringStartIndex;

        public TouchFlip()
        {
            // Must run first so the child controls exist before any engine callback can touch the
            // label or picture box.
            InitializeComponent();
            Engine.AttachedControl = this;
            Engine.TouchStart += Engine_TouchStart;
            Engine.TouchSteering += Engine_TouchSteering;
            Engine.TouchSteered += Engine_TouchSteered;
            Engine.TouchTap += Engine_TouchTap;
        }

        /// <summary>
        /// list of string to select
        /// </summary>
        [Description("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("MultiTouch")]
        public string[] MenuList
        {
            get
            {
                return internMenuList;
            }
            set
            {
                // Reference comparison, so reassigning the same array does nothing. A new array
                // resets the index to -1 so that SelectIndex(0) is not skipped by its equality
                // check; the display is refreshed and SelectionChanged fires with old index -1.
                if (internMenuList != value)
                {
                    internMenuList = value;
                    internSelectedIndex = -1;
                    SelectIndex(0);
                }
            }
        }
        /// <summary>
        /// Imagelist to select images from
        /// </summary>
        [Description("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("MultiTouch")]
        public ImageList ImageList
        {
            get
            {
                return internImageList;
            }
            set
            {
                if (internImageList != value)
                {
                    // Same reset as MenuList so the picture is refreshed from the new list at
                    // index 0, provided a menu list is present.
                    internImageList = value;
                    internSelectedIndex = -1;
                    SelectIndex(0);
                }
            }
        }

        /// <summary>
        /// Index from MenuList
        /// </summary>
        [Description("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("MultiTouch")]
        public int SelectedIndex
        {
            get
            {
                // With no menu list the getter reports 0 even though the stored field may be -1.
                if (internMenuList == null)
                {
                    return 0;
                }
                else
                {
                    // Always wraps, whatever Rotation is set to, and writes the result back into
                    // the field. With a 3-entry list a stored 3 reads as 0 and a stored -1 reads
                    // as 2.
                    if (internMenuList.Length <= internSelectedIndex)
                    {
                        internSelectedIndex = 0;
                    }
                    else if (internSelectedIndex < 0)
                    {
                        internSelectedIndex = internMenuList.Length - 1;
                    }
                    return internSelectedIndex;
                }
            }
            set
            {
                // SelectedIndex += 1 first reads through the normalizing getter, then hands the
                // sum to SelectIndex, which wraps or clamps it according to Rotation.
                SelectIndex(value);
            }
        }
        /// <summary>
        /// Selected Inde from MenuList
        /// </summary>
        [Description("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(false)]
        [Category("MultiTouch")]
        public string SelectedItem
        {
            get
            {
                if (internMenuList == null)
                {
                    return null;
                }
                else
                {
                    // Returns null when the stored index is at or past the end, for example with
                    // an empty list where the index stays 0.
                    if (internMenuList.Length <= internSelectedIndex)
                    {
                        return null;
                    }
                    else
                    {
                        return internMenuList[internSelectedIndex];
                    }
                }
            }
            set
            {
                SelectItem(value);
            }
        }
        /// <summary>
        /// Cycles the MenuList
        /// </summary>
        [Description("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("MultiTouch")]
        public bool Rotation
        {
            get
            {
                return internRotation;
            }
            set
            {
                internRotation = value;
            }
        }
        private void SelectIndex(int value)
        {
            // Skips the whole update, including the event, when the raw requested value equals the
            // stored one; this test runs before any wrapping or clamping.
            if (value == internSelectedIndex)
            {
                return;
            }
            if (internMenuList == null)
            {
                return;
            }
            // Captured before the field changes so the event can report both values.
            int oldindex = internSelectedIndex;
            internSelectedIndex = value;
            // With an empty list the raw value stays stored, and no display update or event
            // happens.
            if (internMenuList.Length == 0)
            {
                return;
            }
            // With 3 entries and Rotation on, 3 becomes 0 and -1 becomes 2; with Rotation off, 3
            // becomes 2 and -1 becomes 0. Because clamping can land back on the old index,
            // SelectionChanged can fire with equal old and new values, for example (2, 2) when
            // stepping past the end.
            if (Rotation)
            {
                if (internMenuList.Length <= internSelectedIndex)
                {
                    internSelectedIndex = 0;
                }
                else if (internSelectedIndex < 0)
                {
                    internSelectedIndex = internMenuList.Length - 1;
                }
            }
            else
            {
                if (internMenuList.Length <= internSelectedIndex)
                {
                    internSelectedIndex = internMenuList.Length - 1;
                }
                else if (internSelectedIndex < 0)
                {
                    internSelectedIndex = 0;
                }
            }
            // The picture changes only when the image list has an image at this index; otherwise
            // the previous image stays visible.
            if (internImageList != null)
            {
                if (internImageList.Images.Count > 0)
                {
                    if (internImageList.Images.Count > internSelectedIndex)
                    {
                        pictureBox_Image.Image = internImageList.Images[internSelectedIndex];
                    }
                }
            }
            // A null entry keeps the previous label text.
            if (internMenuList[internSelectedIndex] != null)
            {
                label_Text.Text = internMenuList[internSelectedIndex];
            }
            if (SelectionChanged != null)
            {
                SelectionChanged(this, oldindex, internSelectedIndex);
            }
        }
        /// <summary>
        /// Selects the first entry equal to the given string, compared by value; an unmatched or
        /// null string leaves the selection unchanged.
        /// </summary>
        private void SelectItem(string value)
        {
            if (value == null)
            {
                return;
            }
            if (internMenuList == null)
            {
                return;
            }
            int index = -1;
            for (int i = 0; i < internMenuList.Length; i++)
            {
                if (value == internMenuList[i])
                {
                    index = i;
                    break;
                }
            }
            if (index != -1)
            {
                SelectIndex(index);
            }
        }

        /// <summary>
        /// Passes straight through to the inner picture box.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("")]
        [Category("MultiTouch")]
        public PictureBoxSizeMode SizeMode
        {
            set
            {
                this.pictureBox_Image.SizeMode = value;
            }
            get
            {
                return this.pictureBox_Image.SizeMode;
            }
        }

        /// <summary>
        /// Read-only. Reports the inner picture box's current size, which follows the control's
        /// size through the picture box's anchoring.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("MultiTouch")]
        [Description("")]
        public Size ImageSize
        {
            get
            {
                return this.pictureBox_Image.Size;
            }
        }
        private void Engine_TouchStart(Control Source, Point Location)
        {
            // Remembered so the steering handlers can tell whether this gesture has already
            // stepped.
            steeringStartIndex = internSelectedIndex;
            this.Inactive = false;
            if (TouchActive != null)
            {
                TouchActive(this);
            }
        }

        /// <summary>
        /// Works as hysteresis. While the selection still equals the start index, a Distance over
        /// 40 takes one step; after a step, a Distance under 20 restores the start index, so moving
        /// back toward the start undoes the step.
        /// </summary>
        private void Engine_TouchSteering(Control Source, Point Location, byte Angle16, int Distance)
        {
            if (steeringStartIndex == internSelectedIndex)
            {
                if (Distance > 40)
                {
                    EvaluateDirectionStep(Angle16);
                }
            }
            else
            {
                if (Distance < 20)
                {
                    SelectedIndex = steeringStartIndex;
                }
            }
        }
        /// <summary>
        /// At gesture end, steps only if steering has not already moved the selection, so a short
        /// swipe still takes its one step.
        /// </summary>
        private void Engine_TouchSteered(Control Source, Point Location, byte Angle16, int Distance)
        {
            if (steeringStartIndex == internSelectedIndex)
            {
                EvaluateDirectionStep(Angle16);
            }
        }

        private void EvaluateDirectionStep(byte Angle16)
        {
            // Angle16 values 3 or 4 step forward and 11 or 12 step back; any other value leaves
            // the selection unchanged.
            if ((3 == Angle16) || (4 == Angle16))
            {
                SelectedIndex += 1;
            }
            else if ((11 == Angle16) || (12 == Angle16))
            {
                SelectedIndex -= 1;
            }
        }

        private void Engine_TouchTap(Control Source, Point Location)
        {
            // Forwards the engine's Source as the sender, not this control.
            if (Tapped != null)
            {
                Tapped(Source);
            }
        }

        /// <summary>
        /// Indicates if control has no Touch-Focus
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("")]
        [Category("MultiTouch")]
        [Browsable(true)]
        public bool Inactive
        {
            get
            {
                return this.internInactive;
            }
            set
            {
                // The frame image is swapped to match the flag on every assignment, even when the
                // value does not change.
                this.internInactive = value;
                if (this.internInactive)
                {
                    this.dynamicPanel1.FrameImage = DaldaRex.Properties.Resources.TouchFlipControl_Background_01_Inactive;
                }
                else
                {
                    this.dynamicPanel1.FrameImage = DaldaRex.Properties.Resources.TouchFlipControl_Background_01_Active;
                }
            }
        }

        /// <summary>
        /// Occures on Active changtes
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("MultiTouch")]
        [Description("Fired after the control became active by user touch")]
        public event TouchActiveHandler TouchActive;
        /// <summary>
        /// Occures when the control was tapped
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("MultiTouch")]
        [Description("Fired after the control was tapped")]
        public event TappedHandler Tapped;
        /// <summary>
        /// Occures after selection was changed
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("MultiTouch")]
        [Description("Fired after the selection was changed")]
        public event SelectionChangedHandler SelectionChanged;
    }
}
