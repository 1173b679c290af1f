namespace DaldaRex
{
    partial class TouchFlip
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TouchFlip));
            this.dynamicPanel1 = new DynamicUILibrary.DynamicPanel();
            this.pictureBox_Image = new System.Windows.Forms.PictureBox();
            this.label_Text = new System.Windows.Forms.Label();
            this.dynamicPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Image)).BeginInit();
            this.SuspendLayout();
            // 
            // dynamicPanel1
            // 
            this.dynamicPanel1.BackColor = System.Drawing.Color.Transparent;
            this.dynamicPanel1.Controls.Add(this.pictureBox_Image);
            this.dynamicPanel1.Controls.Add(this.label_Text);
            this.dynamicPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dynamicPanel1.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dynamicPanel1.FrameImage = ((System.Drawing.Image)(resources.GetObject("dynamicPanel1.FrameImage")));
            this.dynamicPanel1.FrameMargin = new System.Windows.Forms.Padding(12, 12, 12, 12);
            this.dynamicPanel1.FrameMarginColor = System.Drawing.Color.Transparent;
            this.dynamicPanel1.FrameOnly = false;
            this.dynamicPanel1.Location = new System.Drawing.Point(0, 0);
            this.dynamicPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dynamicPanel1.MinimumSize = new System.Drawing.Size(24, 24);
            this.dynamicPanel1.Name = "dynamicPanel1";
            this.dynamicPanel1.Size = new System.Drawing.Size(64, 64);
            this.dynamicPanel1.TabIndex = 0;
            this.dynamicPanel1.TemplateButtonInitialize = null;
            this.dynamicPanel1.TemplateButtonInitializeLarge = null;
            this.dynamicPanel1.TemplateButtonInitTemplate = null;
            // 
            // pictureBox_Image
            // 
            this.pictureBox_Image.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Image.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Image.Location = new System.Drawing.Point(10, 11);
            this.pictureBox_Image.Name = "pictureBox_Image";
            this.pictureBox_Image.Size = new System.Drawing.Size(44, 28);
            this.pictureBox_Image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Image.TabIndex = 1;
            this.pictureBox_Image.TabStop = false;
            // 
            // label_Text
            // 
            this.label_Text.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Text.BackColor = System.Drawing.Color.Transparent;
            this.label_Text.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Text.Location = new System.Drawing.Point(9, 42);
            this.label_Text.Name = "label_Text";
            this.label_Text.Size = new System.Drawing.Size(46, 13);
            this.label_Text.TabIndex = 0;
            this.label_Text.Text = "Text";
            this.label_Text.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // TouchFlip
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.dynamicPanel1);
            this.Name = "TouchFlip";
            this.Size = new System.Drawing.Size(64, 64);
            this.dynamicPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Image)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DynamicUILibrary.DynamicPanel dynamicPanel1;
        private System.Windows.Forms.Label label_Text;
        private System.Windows.Forms.PictureBox pictureBox_Image;
    }
}
