/*
 * Tests RealizeButton by sampling pixels of the BackgroundImage it renders, which holds frame,
 * back colour and picture in one bitmap. OnForm builds the fixture: a button on a form of a chosen
 * colour, with a solid red picture and a white back colour, so every region can be told apart by
 * colour. The idle, pressed, disabled and resized looks are each checked this way.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RealizeControlsTestApplication;
using Xunit;

namespace ControlsTests
{
    public class RealizeButtonTests
    {
        /// <summary>
        /// Exposes the protected mouse handlers so a test can press and release without the Mouse
        /// helper.
        /// </summary>
        class PressableButton : RealizeButton
        {
            public void Press() { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)); }
            public void Release() { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)); }
        }

        // The frames are rings 4 px wide: (1, 1) lies on the frame, (5, 24) between the frame and
        // the picture, inset by a tenth (6, 4) of the 64 x 48 button.
        static Color At(Control button, int x, int y)
        {
            return ((Bitmap)button.BackgroundImage).GetPixel(x, y);
        }

        static PressableButton OnForm(Color formColor)
        {
            var form = new Form { BackColor = formColor };
            // 52 x 40 is the 64 x 48 button less the (6, 4) inset on both sides: 64 - 12 and 48 -
            // 8.
            var picture = new Bitmap(52, 40);
            using (var g = Graphics.FromImage(picture)) g.Clear(Color.Red);
            var button = new PressableButton { RealizeButtonImage = picture, BackColor = Color.White };
            form.Controls.Add(button);
            return button;
        }

        [Fact]
        public void TheTestApplicationShowsItsButtons()
        {
            var buttons = Program.CreateMainForm().Controls.OfType<RealizeButton>().ToList();
            Assert.Equal(3, buttons.Count);
            // The test application's form is expected to hold three buttons, at least one of them
            // disabled and at least one transparent, each already rendered.
            Assert.Contains(buttons, b => !b.Enabled);
            Assert.Contains(buttons, b => b.BackColor == Color.Transparent);
            Assert.All(buttons, b => Assert.NotNull(b.BackgroundImage));
        }

        [Fact]
        public void PictureSitsInsideTheFrameOnTheBackColour()
        {
            var button = OnForm(Color.Green);
            Assert.Equal(Color.Red.ToArgb(), At(button, 32, 24).ToArgb());
            Assert.Equal(Color.White.ToArgb(), At(button, 5, 24).ToArgb());

            button.BackColor = Color.Transparent;
            // A transparent back colour lets the form's green show through the gap.
            Assert.Equal(Color.Green.ToArgb(), At(button, 5, 24).ToArgb());
        }

        [Fact]
        public void PushedAndDisabledLooksReplaceTheIdleOne()
        {
            var button = OnForm(Color.Green);
            Color idle = At(button, 1, 1);
            button.Press();
            Color pushed = At(button, 1, 1);
            Assert.NotEqual(idle, pushed);
            button.Release();
            Assert.Equal(idle, At(button, 1, 1));

            button.Enabled = false;
            Color disabled = At(button, 1, 1);
            Assert.NotEqual(idle, disabled);
            Assert.NotEqual(pushed, disabled);
            // A disabled button ignores press and release, so its look must stay unchanged.
            button.Press();
            button.Release();
            Assert.Equal(disabled, At(button, 1, 1));
        }

        [Fact]
        public void LooksAreRebuiltOnResize()
        {
            var button = OnForm(Color.Green);
            Image replaced = button.BackgroundImage;
            button.Size = new Size(128, 96);
            // Reading Width of a disposed Bitmap throws ArgumentException, so this shows the old
            // image was disposed when the new one was built.
            Assert.Throws<System.ArgumentException>(() => replaced.Width);
            Assert.Equal(new Size(128, 96), button.BackgroundImage.Size);
            // A tenth of 128 is 12.8, so x = 10 lies in the white gap and x = 14 already on the
            // red picture.
            Assert.Equal(Color.White.ToArgb(), At(button, 10, 48).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), At(button, 14, 48).ToArgb());
        }
    }
}
