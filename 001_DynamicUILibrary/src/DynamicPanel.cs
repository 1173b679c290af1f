/*
 * Draws the panel's background from one frame image cut into a three-by-three grid. Setting
 * FrameImage or FrameMargin makes GenerateImages slice the image into up to nine bitmaps. The
 * Paint handler passes its Graphics to UpdateBackground, which draws the corners at their own size
 * and stretches the edges and centre across the panel. The slice fields, margin and pen are shared
 * by slicing, painting and Dispose, which releases the slices and any pen made by
 * FrameMarginColor. Added child controls of exact type Button copy their style from an optional
 * template button, and the Template properties hand out or apply fixed style values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DynamicUILibrary
{
    [ToolboxBitmap(typeof(DynamicPanel), "Resources.DynamicPanel")]
    public class DynamicPanel : Panel
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Source image for the grid; null means UpdateBackground draws nothing and GenerateImages
        /// keeps the slices it already has.
        /// </summary>
        private Image internalFrameImage = null;
        /// <summary>
        /// The nine slices, named by row (top, middle, bottom) then column (left, centre, right).
        /// Any of them is null when its row or column has zero size.
        /// </summary>
        private Bitmap ImgTL = null;
        private Bitmap ImgTC = null;
        private Bitmap ImgTR = null;
        private Bitmap ImgML = null;
        private Bitmap ImgMC = null;
        private Bitmap ImgMR = null;
        private Bitmap ImgBL = null;
        private Bitmap ImgBC = null;
        private Bitmap ImgBR = null;
        /// <summary>
        /// Widths of the border bands. These set both where the image is cut and where the panel
        /// draws the lines between bands.
        /// </summary>
        private Padding internalFrameMargin = new Padding(0);
        private Color internalFrameMarginColor = Color.Transparent;
        /// <summary>
        /// Starts as the shared system pen, which must not be disposed. Only pens created by the
        /// FrameMarginColor setter are released.
        /// </summary>
        private Pen internalFrameMarginPen = Pens.Blue;
        /// <summary>
        /// When set with a transparent margin colour, the centre slice is skipped so only the
        /// border is painted.
        /// </summary>
        private bool internalFrameOnly = false;

        /// <summary>
        /// Style source for buttons added to the panel and for TemplateButtonInitialize; null means
        /// added buttons keep their own style.
        /// </summary>
        private Button TemplateButtonPresetButton = null;

        ///<summary>Releases unmanaged and - optionally - managed resources.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The slices and any created pen belong to this panel, so they are released only on an
            // explicit dispose and not from the finalizer path.
            if (disposing)
            {
                foreach (Bitmap piece in Pieces) if (piece != null) piece.Dispose();
                if (internalFrameMarginPen != Pens.Blue) internalFrameMarginPen.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DynamicPanel
            // 
            this.Font = new Font("Verdana", 9.75F, FontStyle.Regular);

            this.Margin = new Padding(4);
            this.Size = new System.Drawing.Size(440, 282);
            this.Paint += new PaintEventHandler(DynamicPanel_Paint);
            this.ControlAdded += new ControlEventHandler(DynamicPanel_ControlAdded);
            this.Resize += new EventHandler(DynamicPanel_Resize);
            this.SizeChanged += new EventHandler(DynamicPanel_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion

        public DynamicPanel() : base()
        {
            InitializeComponent();
        }

        public Image FrameImage
        {
            get
            {
                return internalFrameImage;
            }
            set
            {
                internalFrameImage = value;
                // The image is re-sliced at once, so the slices always match the current image and
                // margin before the repaint.
                GenerateImages();
                Refresh();
            }
        }

        /// <summary>
        /// Cuts the frame image into the nine slice bitmaps using the current margin, and copies
        /// each region in with DrawSegmentOnImage. Example with a 100x80 image and a margin of 10
        /// on every side: imgWidth becomes 99 and imgHeight 79. The corners are 10x10, the
        /// top-centre is 89x10, the middle-left is 10x69 and the centre is 89x69.
        /// </summary>
        private void GenerateImages()
        {
            int top;
            int bottom;
            int left;
            int right;
            int imgWidth;
            int imgHeight;
            int imgSegmentWidth;
            int imgSegmentHeight;
            Image tempImage;

            // With no image there is nothing to cut, and the existing slices stay in place.
            if (null == internalFrameImage) return;
            // The earlier pieces are released once the new ones are cut.
            Bitmap[] oldPieces = Pieces;

            top = internalFrameMargin.Top;
            bottom = internalFrameMargin.Bottom;
            left = internalFrameMargin.Left;
            right = internalFrameMargin.Right;
            // Width and height are taken minus one because every source rectangle below is built
            // with inclusive-style right and bottom coordinates.
            imgWidth = internalFrameImage.Width - 1;
            imgHeight = internalFrameImage.Height - 1;
            imgSegmentWidth = imgWidth;
            imgSegmentHeight = imgHeight;

            // A zero top margin means the whole top row is left empty. The same rule applies to
            // the bottom row and to the left and right columns.
            if (0 == top)
            {
                ImgTL = null;
                ImgTC = null;
                ImgTR = null;
            }
            else
            {
                if (0 == left) ImgTL = null;
                else ImgTL = new System.Drawing.Bitmap(left, top);
                // The centre column is omitted only when the width left after both margins is
                // exactly zero.
                if (0 == imgSegmentWidth - left - right) ImgTC = null;
                else ImgTC = new System.Drawing.Bitmap(imgSegmentWidth - right, top);
                if (0 == right) ImgTR = null;
                else ImgTR = new System.Drawing.Bitmap(right, top);
            }

            // The middle row is dropped when the height between the top and bottom margins is
            // exactly zero.
            if (0 == imgSegmentHeight - top - bottom)
            {
                ImgML = null;
                ImgMC = null;
                ImgMR = null;
            }
            else
            {
                if (0 == left) ImgML = null;
                else ImgML = new System.Drawing.Bitmap(left, imgSegmentHeight - bottom);
                if (0 == imgSegmentWidth - left - right) ImgMC = null;
                else ImgMC = new System.Drawing.Bitmap(imgSegmentWidth - right, imgSegmentHeight - bottom);
                if (0 == right) ImgMR = null;
                else ImgMR = new System.Drawing.Bitmap(right, imgSegmentHeight - bottom);
            }

            if (0 == bottom)
            {
                ImgBL = null;
                ImgBC = null;
                ImgBR = null;
            }
            else
            {
                if (0 == left) ImgBL = null;
                else ImgBL = new System.Drawing.Bitmap(left, bottom);
                if (0 == imgSegmentWidth - left - right) ImgBC = null;
                else ImgBC = new System.Drawing.Bitmap(imgSegmentWidth - right, bottom);
                if (0 == right) ImgBR = null;
                else ImgBR = new System.Drawing.Bitmap(right, bottom);
            }

            tempImage = ImgTL;
            if (tempImage != null) DrawSegmentOnImage(tempImage, Rectangle.FromLTRB(0,
                0, tempImage.Width - 1, tempImage.Height - 1));

            tempImage = ImgTC;
            if (tempImage != null) DrawSegmentOnImage(tempImage, Rectangle.FromLTRB(left, 0, imgSegmentWidth - right, tempImage.Height - 1));

            tempImage = ImgTR;
            // Right-column sources start one pixel left of the slice width from the right edge.
            // For a 10-wide slice of a 99-wide span, that gives 88 to 99.
            if (tempImage != null) DrawSegmentOnImage(tempImage, Rectangle.FromLTRB(imgSegmentWidth - tempImage.Width - 1, 0, imgSegmentWidth, tempImage.Height - 1));

            tempImage = ImgML;
            if (tempImage != null) DrawSegmentOnImage(tempImage, Rectangle.FromLTRB(0, top, tempImage.Width - 1, imgHeight - bottom));

            tempImage = ImgMC;
            if (tempImage != null) DrawSegmentOnImage(tempImage, Rectangle.FromLTRB(left, top, imgSegmentWidth - right, imgHeight - bottom));

            tempImage = ImgMR;
            if (tempImage != null) DrawSegmentOnImage(tempImage, Rectangle.FromLTRB(imgSegmentWidth - tempImage.Width - 1, top, imgSegmentWidth, imgHeight - bottom));

            tempImage = ImgBL;
            if (tempImage != null) DrawSegmentOnImage(tempImage, Rectangle.FromLTRB(0, imgHeight - bottom,
                tempImage.Width - 1, imgHeight - bottom + tempImage.Height - 1));

            tempImage = ImgBC;
            if (tempImage != null) DrawSegmentOnImage(tempImage, Rectangle.FromLTRB(left, imgHeight - bottom,
                imgSegmentWidth - right, imgHeight - bottom + tempImage.Height - 1));

            tempImage = ImgBR;
            if (tempImage != null) DrawSegmentOnImage(tempImage, Rectangle.FromLTRB(imgSegmentWidth - tempImage.Width - 1, imgHeight - bottom,
                imgSegmentWidth, imgHeight - bottom + tempImage.Height - 1));

            // The old slices are released only after the new ones exist. Slices that were set to
            // null this time are released here as well.
            foreach (Bitmap piece in oldPieces) if (piece != null) piece.Dispose();
        }

        /// <summary>
        /// Builds a fresh array of the nine current slice references, in row order, each time it is
        /// read. Dispose and GenerateImages use it to release every slice that is not null.
        /// </summary>
        private Bitmap[] Pieces
        {
            get { return new Bitmap[] { ImgTL, ImgTC, ImgTR, ImgML, ImgMC, ImgMR, ImgBL, ImgBC, ImgBR }; }
        }

        /// <summary>
        /// Fills the whole target bitmap with the given source region of the frame image, scaled to
        /// fit.
        /// </summary>
        private void DrawSegmentOnImage(Image image, Rectangle source)
        {
            Graphics g = Graphics.FromImage(image);
            // The Graphics is released right after this single draw, because one is created for
            // each slice.
            g.DrawImage(internalFrameImage, Rectangle.FromLTRB(0, 0, image.Width - 1, image.Height - 1),
                source, GraphicsUnit.Pixel);
            g.Dispose();
        }

        /// <summary>
        /// Setting the margin also re-slices the image and makes the panel at least as large as the
        /// borders. For example, a margin of 10 on every side gives a minimum size of 20x20.
        /// </summary>
        public Padding FrameMargin
        {
            get { return internalFrameMargin; }
            set
            {
                internalFrameMargin = value;
                MinimumSize = new Size(internalFrameMargin.Left + internalFrameMargin.Right,
                    internalFrameMargin.Top + internalFrameMargin.Bottom);
                GenerateImages();
                Refresh();
            }
        }

        public Color FrameMarginColor
        {
            get { return internalFrameMarginColor; }
            set
            {
                // The colour is kept separately from the pen because UpdateBackground compares it
                // with Transparent to decide whether to draw the lines.
                internalFrameMarginColor = value;
                // A new pen is made on every colour change and the one it replaces is released;
                // the default pen before any set is the shared blue system pen, which stays.
                if (internalFrameMarginPen != Pens.Blue) internalFrameMarginPen.Dispose();
                internalFrameMarginPen = new Pen(internalFrameMarginColor);
                Refresh();
            }
        }

        /// <summary>
        /// Samples the middle pixel of the centre slice, for example pixel (44,34) of an 89x69
        /// slice. Returns Transparent when there is no centre slice.
        /// </summary>
        public Color FrameCenterColor
        {
            get
            {
                if (null == ImgMC) return Color.Transparent;
                else return ImgMC.GetPixel(ImgMC.Width / 2, ImgMC.Height / 2);
            }
        }

        public bool FrameOnly
        {
            get { return internalFrameOnly; }
            // Changing this does not repaint; the new value takes effect at the next paint.
            set { internalFrameOnly = value; }
        }

        private void DynamicPanel_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Paints the frame for the panel's current size. Corner slices are drawn unscaled in the
        /// four corners. Edge and centre slices are stretched between the margin positions, with
        /// each destination widened one pixel on both sides and the source trimmed by two. Example
        /// with a 200x150 panel and a margin of 10: the bands meet at x=10 and x=190, and at y=10
        /// and y=140.
        /// </summary>
        private void UpdateBackground(Graphics g)
        {
            int imgTop;
            int imgBottom;
            int imgLeft;
            int imgRight;

            if (internalFrameImage != null)
            {
                imgTop = internalFrameMargin.Top;
                imgBottom = Size.Height - internalFrameMargin.Bottom;
                imgLeft = internalFrameMargin.Left;
                imgRight = Size.Width - internalFrameMargin.Right;

                // Padding.All is 0 only when all four sides are zero. In that case no slices
                // exist, and the whole image is stretched over the panel instead.
                if (0 == internalFrameMargin.All)
                {
                    g.DrawImage(internalFrameImage, Rectangle.FromLTRB(0, 0, Width, Height));
                }
                else
                {
                    if (ImgTL != null) g.DrawImage(ImgTL, 0, 0);
                    if (ImgTC != null) g.DrawImage(ImgTC, Rectangle.FromLTRB(imgLeft - 1, 0, imgRight + 1, imgTop),
                        Rectangle.FromLTRB(0, 0, ImgTC.Width - 2, ImgTC.Height), GraphicsUnit.Pixel);
                    if (ImgTR != null) g.DrawImage(ImgTR, imgRight, 0);
                    if (ImgML != null) g.DrawImage(ImgML, Rectangle.FromLTRB(0, imgTop - 1, imgLeft, imgBottom + 1),
                        Rectangle.FromLTRB(0, 0, ImgML.Width, ImgML.Height - 2), GraphicsUnit.Pixel);

                    // The centre is skipped only when FrameOnly is set and the margin colour is
                    // transparent.
                    if (!internalFrameOnly || internalFrameMarginColor != Color.Transparent)
                    {
                        if (ImgMC != null) g.DrawImage(ImgMC, Rectangle.FromLTRB(imgLeft - 1, imgTop - 1, imgRight + 1, imgBottom + 1),
                           Rectangle.FromLTRB(0, 0, ImgMC.Width - 2, ImgMC.Height - 2), GraphicsUnit.Pixel);
                    }

                    if (ImgMR != null) g.DrawImage(ImgMR, Rectangle.FromLTRB(imgRight, imgTop - 1, Width, imgBottom + 1),
                        Rectangle.FromLTRB(0, 0, ImgMR.Width, ImgMR.Height - 2), GraphicsUnit.Pixel);
                    if (ImgBL != null) g.DrawImage(ImgBL, 0, imgBottom);
                    if (ImgBC != null) g.DrawImage(ImgBC, Rectangle.FromLTRB(imgLeft - 1, imgBottom, imgRight + 1, Height),
                        Rectangle.FromLTRB(0, 0, ImgBC.Width - 2, ImgBC.Height), GraphicsUnit.Pixel);
                    if (ImgBR != null) g.DrawImage(ImgBR, imgRight, imgBottom);
                }

                // Draws four lines across the full panel at the band edges, so the lines also
                // cross the corners.
                if (internalFrameMarginColor != Color.Transparent)
                {
                    g.DrawLine(internalFrameMarginPen, 0, imgTop, Width, imgTop);
                    g.DrawLine(internalFrameMarginPen, 0, imgBottom, Width, imgBottom);
                    g.DrawLine(internalFrameMarginPen, imgLeft, 0, imgLeft, Height);
                    g.DrawLine(internalFrameMarginPen, imgRight, 0, imgRight, Height);
                }
            }
        }

        /// <summary>
        /// A repaint on every size change is needed because the stretched slices depend on Width
        /// and Height.
        /// </summary>
        private void DynamicPanel_SizeChanged(object sender, EventArgs e)
        {
            Refresh();
        }

        private void DynamicPanel_Paint(object sender, PaintEventArgs e)
        {
            UpdateBackground(e.Graphics);
        }

        private void DynamicPanel_ControlAdded(object sender, ControlEventArgs e)
        {
            Button button;

            // Only controls whose exact type is Button are restyled; subclasses of Button do not
            // match this comparison.
            if (typeof(Button) == e.Control.GetType())
            {
                if (TemplateButtonPresetButton != null)
                {
                    button = e.Control as Button;
                    // The Image and Font objects are shared with the template button, not copied.
                    button.Size = TemplateButtonPresetButton.Size;
                    button.ForeColor = TemplateButtonPresetButton.ForeColor;
                    button.Image = TemplateButtonPresetButton.Image;
                    button.ImageAlign = TemplateButtonPresetButton.ImageAlign;
                    button.Font = TemplateButtonPresetButton.Font;
                }
            }
        }

        public Color TemplateLabelColor
        {
            get { return System.Drawing.Color.FromArgb(96, 96, 96); }
        }

        public Color TemplateButtonFontColor
        {
            get { return System.Drawing.Color.FromArgb(0, 98, 170); }
        }

        public Size TemplateButtonSize
        {
            get { return new Size(132, 36); }
        }

        public Image TemplateButtonImageTopLeft
        {
            get { return Properties.Resources.Gray_Grip_Point_05; }
        }

        public Font TemplateButtonFont
        {
            // Each read creates a new Font object.
            get { return new Font("Verdana", 9.75F, FontStyle.Regular); }
        }

        /// <summary>
        /// Acts as a write-only action. Assigning a button styles it, from the template button if
        /// one is set or from the fixed Template values otherwise. Reading always returns null, and
        /// assigning null does nothing.
        /// </summary>
        public Button TemplateButtonInitialize
        {
            get { return null; }
            set
            {
                if (null == value) return;
                if (null == TemplateButtonPresetButton)
                {
                    value.Size = TemplateButtonSize;
                    value.ForeColor = TemplateButtonFontColor;
                    value.Image = TemplateButtonImageTopLeft;
                    value.ImageAlign = ContentAlignment.TopLeft;
                    value.Font = TemplateButtonFont;
                }
                else
                {

                    value.Size = TemplateButtonPresetButton.Size;
                    value.ForeColor = TemplateButtonPresetButton.ForeColor;
                    value.Image = TemplateButtonPresetButton.Image;
                    value.ImageAlign = TemplateButtonPresetButton.ImageAlign;
                    value.Font = TemplateButtonPresetButton.Font;
                }
            }
        }

        /// <summary>
        /// Setting this does not restyle buttons already on the panel. It applies only to buttons
        /// added later and to buttons passed to TemplateButtonInitialize.
        /// </summary>
        public Button TemplateButtonInitTemplate
        {
            get { return TemplateButtonPresetButton; }
            set { TemplateButtonPresetButton = value; }
        }

        /// <summary>
        /// Like TemplateButtonInitialize, but it always applies a fixed larger style of 160x48 with
        /// 12-point Verdana and ignores the template button.
        /// </summary>
        public Button TemplateButtonInitializeLarge
        {
            get { return null; }
            set
            {
                if (null == value) return;
                value.Size = new System.Drawing.Size(160, 48);
                value.ForeColor = TemplateButtonFontColor;
                value.Image = Properties.Resources.Gray_Grip_Point_01;
                value.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
                value.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular,
                                                     System.Drawing.GraphicsUnit.Point,
                                                     ((byte)(0)));
            }
        }
    }
}
