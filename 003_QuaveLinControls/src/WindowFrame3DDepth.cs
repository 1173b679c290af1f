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
            int styleSheetHeight = this.ClientRectangle.Right - width * 2;//Ширина горизонтальных рамок
            int styleSheetWidth = this.ClientRectangle.Bottom - height * 2;//Высота вертикальных рамок

            pictureBox_Top.Width = styleSheetHeight;
            pictureBox_Bottom.Width = styleSheetHeight;
            pictureBox_Left.Height = styleSheetWidth;
            pictureBox_Right.Height = styleSheetWidth;

            // Far-side pieces sit one edge-length past the stretched span: right x = 720 + 40 =
            // 760, bottom y = 520 + 40 = 560.
            pictureBox_Bottom.Location = new Point(width, styleSheetWidth + height);
            pictureBox_BL.Location = new Point(0, styleSheetWidth + height);
            pictureBox_Right.Location = new Point(styleSheetHeight + width, height);
            pictureBox_TR.Location = new Point(styleSheetHeight + width, 0);
            pictureBox_BR.Location = new Point(styleSheetHeight + width, styleSheetWidth + height);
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
