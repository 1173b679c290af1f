namespace QuaveLin.Controls
{
    partial class Indicator3DDepth
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox_Led = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Led)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_Led
            // 
            this.pictureBox_Led.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_Led.Image = global::QuaveLin.Controls.Properties.Resources._3DLedIndicatorRedOff;
            this.pictureBox_Led.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Led.Name = "pictureBox_Led";
            this.pictureBox_Led.Size = new System.Drawing.Size(43, 43);
            this.pictureBox_Led.TabIndex = 0;
            this.pictureBox_Led.TabStop = false;
            // 
            // Indicator3DDepth
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pictureBox_Led);
            this.MaximumSize = new System.Drawing.Size(43, 43);
            this.MinimumSize = new System.Drawing.Size(43, 43);
            this.Name = "Indicator3DDepth";
            this.Size = new System.Drawing.Size(43, 43);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Led)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
