using System;
using System.Windows.Forms;
using System.Drawing;

namespace QuaveLin.Controls
{
    /// <summary>
    /// Класс реализует замену WinForms 3D Depth Window рамки
    /// </summary>
    [ToolboxBitmap(typeof(WindowFrame3DDepth), "Resources.WindowFrame3DDepth")]
    //Класс наследующий работу ContainerControl
    public partial class WindowFrame3DDepth : ContainerControl
    {
        
        //Конструктор
        public WindowFrame3DDepth()
        {
            InitializeComponent();
            // Set through base because the overridden setter below discards every value, including
            // the designer's own BackColor assignment.
            base.BackColor = Color.FromArgb(184,188,192);
            this.Dock = DockStyle.Fill;
           
        }
        //Перекрытие и закрытие свойства BackColor
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            // Discarding values keeps the colour fixed; only base.BackColor can change it.
            set
            {
                //Исключаем установку свойства
            }
        }
        //Если изменился размер нашего контрола
        private void WindowFrame3DDepth_SizeChanged(object sender, System.EventArgs e)
        {
            int width = pictureBox_Right.Width;//Ширина вертикальных рамок
            int height = pictureBox_Bottom.Height;//Высота горизонтальных рамок
            // Edges span the client area minus two fixed-size corners. At 800x600 with 40-pixel
            // edges, top and bottom get 720 and left and right get 520. With 40-pixel edges, the
            // 80x80 MinimumSize keeps both lengths at zero or above.
            int horizontalFrameWidth = this.ClientRectangle.Right - width * 2;//Ширина горизонтальных рамок
            int verticalFrameHeight = this.ClientRectangle.Bottom - height * 2;//Высота вертикальных рамок

            pictureBox_Top.Width = horizontalFrameWidth;
            pictureBox_Bottom.Width = horizontalFrameWidth;
            pictureBox_Left.Height = verticalFrameHeight;
            pictureBox_Right.Height = verticalFrameHeight;

            // Far-side pieces sit one edge-length past the stretched span: right x = 720 + 40 =
            // 760, bottom y = 520 + 40 = 560.
            pictureBox_Bottom.Location = new Point(width, verticalFrameHeight + height);
            pictureBox_BL.Location = new Point(0, verticalFrameHeight + height);
            pictureBox_Right.Location = new Point(horizontalFrameWidth + width, height);
            pictureBox_TR.Location = new Point(horizontalFrameWidth + width, 0);
            pictureBox_BR.Location = new Point(horizontalFrameWidth + width, verticalFrameHeight + height);
        }
        //"Внешний" цвет для замены рамки
        public Color OuterBackColor
        {
            get
            {
                return Color.FromArgb(161, 180, 208);
            }
        }
    }
}
