namespace RealizeControlsTestApplication
{
	partial class RealizeButton
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout ();
			// 
			// RealizeButton
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "RealizeButton";
			this.Size = new System.Drawing.Size(64, 48);
			this.Load += new System.EventHandler(this.RealizeButton_Load);
			this.VisibleChanged += new System.EventHandler(this.RealizeButton_VisibleChanged);
			this.BackColorChanged += new System.EventHandler(this.RealizeButton_BackColorChanged);
			this.ParentChanged += new System.EventHandler(this.RealizeButton_ParentChanged);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RealizeButton_MouseDown);
			this.Resize += new System.EventHandler(this.RealizeButton_Resize);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RealizeButton_MouseUp);
			this.EnabledChanged += new System.EventHandler(this.RealizeButton_EnabledChanged);
			this.ResumeLayout (false);
		}

		#endregion
	}
}
