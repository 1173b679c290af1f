/*
 * Holds the data for one touch menu entry: an image and a point, each kept in a designer-visible
 * property that stores whatever is assigned, with no validation or change notification.
 */
using System.ComponentModel;
using System.Drawing;

namespace DaldaRex
{
    public partial class TouchMenuItem
    {
        private Image internImage;
        private Point internTipPosition;

        public TouchMenuItem()
        {

        }
        /// <summary>
        /// The Menubutton Image wich will be shown on selection
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("")]
        [Category("MultiTouch")]
        public Image Image
        {
            get
            {
                return this.internImage;
            }
            // Stores the reference as given; null is accepted.
            set
            {
                this.internImage = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("")]
        [Category("MultiTouch")]
        public Point TipPosition
        {
            get
            {
                return this.internTipPosition;
            }
            // Any Point is accepted. Until one is set the value is (0, 0), because the backing
            // field is a struct that is never initialized.
            set
            {
                this.internTipPosition = value;
            }
        }
    }
}
