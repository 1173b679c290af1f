/*
 * Tests TouchFlip, which shows one of its menu entries at a time in a picture and a label and is
 * stepped by swipes over those children. xUnit builds a new instance for each test, so every test
 * starts with a fresh flip on its own form, three entries and an empty log. The log records each
 * SelectionChanged as old>new, plus whatever a single test adds, so the order of events is checked
 * in one assertion.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DaldaRex;
using DynamicUILibrary;
using Xunit;

namespace ControlsTests
{
    public class TouchFlipTests
    {
        readonly TouchFlip flip = new TouchFlip();
        readonly Control picture, label;
        /// <summary>
        /// Tests compare this list whole, so any extra or missing event fails.
        /// </summary>
        readonly List<string> log = new List<string>();

        public TouchFlipTests()
        {
            new Form().Controls.Add(flip);
            flip.MenuList = new[] { "A", "B", "C" };
            // Searched with searchAllChildren true, so the children need not be direct ones.
            picture = flip.Controls.Find("pictureBox_Image", true)[0];
            label = flip.Controls.Find("label_Text", true)[0];
            flip.SelectionChanged += (sender, oldIndex, newIndex) => log.Add(oldIndex + ">" + newIndex);
        }

        [Fact]
        public void TheSelectedEntryIsShown()
        {
            var images = new ImageList();
            foreach (Color colour in new[] { Color.Red, Color.Lime, Color.Blue })
            {
                var image = new Bitmap(16, 16);
                using (var g = Graphics.FromImage(image)) g.Clear(colour);
                images.Images.Add(image);
            }
            flip.ImageList = images;
            Assert.Equal("A", label.Text);

            flip.SelectedIndex = 2;
            Assert.Equal("C", label.Text);
            Assert.Equal("C", flip.SelectedItem);
            // The image follows SelectedIndex into the ImageList: entry 2 shows the blue image.
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)((PictureBox)picture).Image).GetPixel(8, 8).ToArgb());
            flip.SelectedItem = "B";
            Assert.Equal(1, flip.SelectedIndex);
            Assert.Equal(Color.Lime.ToArgb(), ((Bitmap)((PictureBox)picture).Image).GetPixel(8, 8).ToArgb());
            // Three changes are expected: the first selection from -1 to 0, then one for each
            // assignment.
            Assert.Equal(new[] { "-1>0", "0>2", "2>1" }, log);
        }

        [Fact]
        public void ASwipeStepsOncePerTouchWithHysteresis()
        {
            Mouse.Down(picture, 5, 5);
            Mouse.Move(picture, 30, 5);
            // A 25 px drag leaves the index at 0. A 45 px drag steps it to 1, and going on to 95
            // px does not step again within the same touch.
            Assert.Equal(0, flip.SelectedIndex);
            Mouse.Move(picture, 50, 5);
            Mouse.Move(picture, 100, 5);
            Assert.Equal(1, flip.SelectedIndex);
            Mouse.Move(picture, 30, 5);
            // Moving back to 25 px keeps 1, and only 15 px returns to 0. After release at 20 the
            // index is expected back at 1.
            Assert.Equal(1, flip.SelectedIndex);
            Mouse.Move(picture, 20, 5);
            Assert.Equal(0, flip.SelectedIndex);
            Mouse.Up(picture, 20, 5);
            Assert.Equal(1, flip.SelectedIndex);

            Mouse.Down(label, 40, 5);
            // A leftward drag of 30 px with no moves in between steps back from 1 to 0.
            Mouse.Up(label, 10, 5);
            Assert.Equal(0, flip.SelectedIndex);
            Assert.Equal(new[] { "0>1", "1>0", "0>1", "1>0" }, log);
        }

        [Fact]
        public void RotationWrapsElseTheEndsClamp()
        {
            // Without Rotation, a left swipe at the first entry stays there. With Rotation it
            // wraps to the last entry, and a right swipe wraps from the last entry back to the
            // first.
            Mouse.Swipe(picture, 50, 5, -30, 0);
            Assert.Equal(0, flip.SelectedIndex);
            flip.Rotation = true;
            Mouse.Swipe(picture, 50, 5, -30, 0);
            Assert.Equal(2, flip.SelectedIndex);
            Mouse.Swipe(picture, 5, 5, 50, 0);
            Assert.Equal(0, flip.SelectedIndex);
        }

        [Fact]
        public void ATouchActivatesTheFlipAndATapIsReported()
        {
            var frame = (DynamicPanel)flip.Controls[0];
            Color inactive = frame.FrameCenterColor;
            flip.TouchActive += sender => log.Add("active");
            // Logs true when the label itself is the sender of Tapped.
            flip.Tapped += sender => log.Add("tapped " + (sender == label));

            Mouse.Down(label, 5, 5);
            Assert.False(flip.Inactive);
            Assert.NotEqual(inactive, frame.FrameCenterColor);
            Mouse.Up(label, 5, 5);
            Assert.Equal(new[] { "active", "tapped True" }, log);

            // Setting Inactive again restores the frame's inactive centre colour.
            flip.Inactive = true;
            Assert.Equal(inactive, frame.FrameCenterColor);
        }

        [Fact]
        public void OnAGesturePageTheFlipKeepsItsTouchesToItself()
        {
            var control = new GestureControl();
            var page = new GesturePage();
            control.SelectedPage = page;
            page.Controls.Add(flip);
            control.TouchTap += (s, p) => log.Add("control tap");
            flip.Tapped += sender => log.Add("flip tap");
            // The GestureControl's TouchTap must not fire; only the flip's tap is logged.
            Mouse.Down(picture, 5, 5);
            Mouse.Up(picture, 5, 5);
            Assert.Equal(new[] { "flip tap" }, log);
        }

        [Fact]
        public void AMenuItemHoldsTextDetailsImageAndTip()
        {
            var list = new TouchMenuList();
            var image = new Bitmap(4, 4);
            list.Items.Add(new TouchMenuItem { Text = "Open", Details = "a file", Image = image, TipPosition = new Point(3, 4) });
            Assert.Equal("Open", list.Items[0].Text);
            Assert.Equal("a file", list.Items[0].Details);
            // The very same image object must come back.
            Assert.Same(image, list.Items[0].Image);
            Assert.Equal(new Point(3, 4), list.Items[0].TipPosition);
        }
    }
}
