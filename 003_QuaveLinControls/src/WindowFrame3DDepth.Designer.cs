using System.Windows.Forms;
using System;
using System.Drawing;

namespace QuaveLin.Controls
{
    partial class WindowFrame3DDepth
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
            this.pictureBox_Right = new System.Windows.Forms.PictureBox();
            this.pictureBox_Left = new System.Windows.Forms.PictureBox();
            this.pictureBox_Bottom = new System.Windows.Forms.PictureBox();
            this.pictureBox_Top = new System.Windows.Forms.PictureBox();
            this.pictureBox_BR = new System.Windows.Forms.PictureBox();
            this.pictureBox_BL = new System.Windows.Forms.PictureBox();
            this.pictureBox_TR = new System.Windows.Forms.PictureBox();
            this.pictureBox_TL = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Right)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Bottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Top)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_TR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_TL)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_Right
            // 
            this.pictureBox_Right.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Right.BackgroundImage = global::QuaveLin.Controls.Properties.Resources.MainFrameRight;
            this.pictureBox_Right.Location = new System.Drawing.Point(760, 40);
            this.pictureBox_Right.Name = "pictureBox_Right";
            this.pictureBox_Right.Size = new System.Drawing.Size(40, 520);
            this.pictureBox_Right.TabIndex = 7;
            this.pictureBox_Right.TabStop = false;
            // 
            // pictureBox_Left
            // 
            this.pictureBox_Left.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox_Left.BackgroundImage = global::QuaveLin.Controls.Properties.Resources.MainFrameLeft;
            this.pictureBox_Left.Location = new System.Drawing.Point(0, 40);
            this.pictureBox_Left.Name = "pictureBox_Left";
            this.pictureBox_Left.Size = new System.Drawing.Size(40, 520);
            this.pictureBox_Left.TabIndex = 6;
            this.pictureBox_Left.TabStop = false;
            // 
            // pictureBox_Bottom
            // 
            this.pictureBox_Bottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Bottom.BackgroundImage = global::QuaveLin.Controls.Properties.Resources.MainFrameBottom;
            this.pictureBox_Bottom.Location = new System.Drawing.Point(40, 560);
            this.pictureBox_Bottom.Name = "pictureBox_Bottom";
            this.pictureBox_Bottom.Size = new System.Drawing.Size(720, 40);
            this.pictureBox_Bottom.TabIndex = 5;
            this.pictureBox_Bottom.TabStop = false;
            // 
            // pictureBox_Top
            // 
            this.pictureBox_Top.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Top.BackgroundImage = global::QuaveLin.Controls.Properties.Resources.MainFrameTop;
            this.pictureBox_Top.Location = new System.Drawing.Point(40, 0);
            this.pictureBox_Top.Name = "pictureBox_Top";
            this.pictureBox_Top.Size = new System.Drawing.Size(720, 40);
            this.pictureBox_Top.TabIndex = 4;
            this.pictureBox_Top.TabStop = false;
            // 
            // pictureBox_BR
            // 
            this.pictureBox_BR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_BR.Image = global::QuaveLin.Controls.Properties.Resources.MainFrameBR;
            this.pictureBox_BR.Location = new System.Drawing.Point(760, 560);
            this.pictureBox_BR.Name = "pictureBox_BR";
            this.pictureBox_BR.Size = new System.Drawing.Size(40, 40);
            this.pictureBox_BR.TabIndex = 3;
            this.pictureBox_BR.TabStop = false;
            // 
            // pictureBox_BL
            // 
            this.pictureBox_BL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox_BL.Image = global::QuaveLin.Controls.Properties.Resources.MainFrameBL;
            this.pictureBox_BL.Location = new System.Drawing.Point(0, 560);
            this.pictureBox_BL.Name = "pictureBox_BL";
            this.pictureBox_BL.Size = new System.Drawing.Size(40, 40);
            this.pictureBox_BL.TabIndex = 2;
            this.pictureBox_BL.TabStop = false;
            // 
            // pictureBox_TR
            // 
            this.pictureBox_TR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_TR.Image = global::QuaveLin.Controls.Properties.Resources.MainFrameTR;
            this.pictureBox_TR.Location = new System.Drawing.Point(760, 0);
            this.pictureBox_TR.Name = "pictureBox_TR";
            this.pictureBox_TR.Size = new System.Drawing.Size(40, 40);
            this.pictureBox_TR.TabIndex = 1;
            this.pictureBox_TR.TabStop = false;
            // 
            // pictureBox_TL
            // 
            this.pictureBox_TL.Image = global::QuaveLin.Controls.Properties.Resources.MainFrameTL;
            this.pictureBox_TL.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_TL.Name = "pictureBox_TL";
            this.pictureBox_TL.Size = new System.Drawing.Size(40, 40);
            this.pictureBox_TL.TabIndex = 0;
            this.pictureBox_TL.TabStop = false;
            // 
            // WindowFrame3DDepth
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(188)))), ((int)(((byte)(192)))));
            this.Controls.Add(this.pictureBox_Right);
            this.Controls.Add(this.pictureBox_Left);
            this.Controls.Add(this.pictureBox_Bottom);
            this.Controls.Add(this.pictureBox_Top);
            this.Controls.Add(this.pictureBox_BR);
            this.Controls.Add(this.pictureBox_BL);
            this.Controls.Add(this.pictureBox_TR);
            this.Controls.Add(this.pictureBox_TL);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(63)))));
            this.MinimumSize = new System.Drawing.Size(80, 80);
            this.Size = new System.Drawing.Size(800, 600);
            this.SizeChanged += new System.EventHandler(this.WindowFrame3DDepth_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Right)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Bottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Top)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_TR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_TL)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        PictureBox pictureBox_TL;
        PictureBox pictureBox_TR;
        PictureBox pictureBox_BL;
        PictureBox pictureBox_BR;
        PictureBox pictureBox_Top;
        PictureBox pictureBox_Bottom;
        PictureBox pictureBox_Left;
        PictureBox pictureBox_Right;
    }
}
