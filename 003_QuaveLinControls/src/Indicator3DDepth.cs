using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace QuaveLin.Controls
{
    [ToolboxBitmap(typeof(Indicator3DDepth), "Resources.Indicator3DDepth")]
    public partial class Indicator3DDepth : UserControl
    {
        PictureBox pictureBox_Led;

        //Тип используемый для задания цвета светодиода
        public enum LedColors { Red, Green, Blue, Yellow }; 

        //Внутренняя переменная определяющая цвет светодиода
        protected LedColors internalLedColor = LedColors.Red;
        //Внутренняя переменная определяющая состояние светодиода
        protected bool internalOn = false;

        //Конструктор по умолчанию
        public Indicator3DDepth()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates pictureBox_Led with the red-off image,
            // so the lamp matches the initial state.
            RefreshState();
        }



        //Прочитать/записать цвет светодиода из/в внутреннюю переменную и обновить светодиод
        public LedColors LedColor
        { 
            get 
            { 
                return internalLedColor; 
            }
            set 
            { 
                internalLedColor = value; 
                // Every setter redraws at once, so changing colour while off swaps to that
                // colour's dark image.
                RefreshState();
            }
        }

        //Прочитать/записать состояние светодиода из/в внутреннюю переменную и обновить светодиод
        public bool On
        {
            get
            {
                return internalOn;
            }
            set
            {
                internalOn = value;
                RefreshState();
            }
        }

        //Обновить внешнее представление контрола
        protected void RefreshState()
        {
            // Each resource read is a new bitmap, so the one replaced below is released.
            Image oldImage = pictureBox_Led.Image;
            // Lit only when both enabled and on; any other combination shows the dark image of the
            // same colour.
            if ((Enabled) && (On))
            {
                 // A LedColors value outside the four named ones matches no case and leaves the
                 // current image in place.
                 switch (LedColor)
                {
                    case LedColors.Red:
                        pictureBox_Led.Image = global::QuaveLin.Controls.Properties.Resources._3DLedIndicatorRedOn;
                        break;
                    case LedColors.Green:
                        pictureBox_Led.Image = global::QuaveLin.Controls.Properties.Resources._3DLedIndicatorGreenOn;
                        break;
                        
			        case LedColors.Blue:
                        pictureBox_Led.Image = global::QuaveLin.Controls.Properties.Resources._3DLedIndicatorBlueOn;
                        break;
                    case LedColors.Yellow:
                        pictureBox_Led.Image = global::QuaveLin.Controls.Properties.Resources._3DLedIndicatorYellowOn;
                        break;
                 }
            }
            else
            {
                switch (LedColor)
                {
                    case LedColors.Red:
                        pictureBox_Led.Image = global::QuaveLin.Controls.Properties.Resources._3DLedIndicatorRedOff;
                        break;
                    case LedColors.Green:
                        pictureBox_Led.Image = global::QuaveLin.Controls.Properties.Resources._3DLedIndicatorGreenOff;
                        break;
                    case LedColors.Blue:
                        pictureBox_Led.Image = global::QuaveLin.Controls.Properties.Resources._3DLedIndicatorBlueOff;
                        break;
                    case LedColors.Yellow:
                        pictureBox_Led.Image = global::QuaveLin.Controls.Properties.Resources._3DLedIndicatorYellowOff;
                        break;
                }

            }
            if (oldImage != null && oldImage != pictureBox_Led.Image)
                oldImage.Dispose();
        }

        //Устанавливает активность контрола
        //Скрывает свойство Enabled базового класса
        public new bool Enabled
        {
            // This hides base.Enabled rather than overriding it; setting Enabled through a Control
            // or UserControl reference, or disabling the parent, refreshes through OnEnabledChanged.
            get
            {
                return base.Enabled;
            }

            set
            {
                base.Enabled = value;
                RefreshState();
            }
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            RefreshState();
        }
    }
}
