/*
 * A WinForms user control that paints itself as a framed button by prebuilding three full-size
 * bitmaps (idle, pushed and disabled) and swapping them in as its background image. Each bitmap
 * layers the resolved back color, the optional inner image inset by a tenth of each side, and a
 * shared frame image stretched over the whole control. Changes to size, parent, visibility, back
 * color or inner image rebuild all three bitmaps. Mouse and enabled changes only switch which
 * bitmap is shown, and DrawIdleImage shows the disabled one while the control is disabled.
 */
namespace RealizeControlsTestApplication
{
	[System.ComponentModel.DefaultEvent("Click")]
	[System.Drawing.ToolboxBitmap(typeof(RealizeButton), "Resources.RealizeButton")]
	public partial class RealizeButton : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Optional inner image. When null, each bitmap holds only the back color and the frame.
		/// </summary>
		protected System.Drawing.Image realizeButtonImg = null;
		private int offsetX = 0;
		private int offsetY = 0;
		private System.Drawing.Image idleImage = null;
		private System.Drawing.Image pushedImage = null;
		private System.Drawing.Image disabledImage = null;

		/// <summary>
		/// The frame images are static, so all instances share them. They are only drawn from and
		/// never modified.
		/// </summary>
		private static System.Drawing.Image FrameOuter = RealizeControlsToolbox.Resources.Light_Button___Outer_Frame;
		private static System.Drawing.Image FramePushed = RealizeControlsToolbox.Resources.Light_Button___Pushed_Frame;
		private static System.Drawing.Image FrameDisabled = RealizeControlsToolbox.Resources.Light_Button___Disabled_Frame;

		public RealizeButton() {
			InitializeComponent ();
		}
		#region PRIVATE

		protected void GenerateImages () {
			// For example, a 64x48 control gives offsets 6 and 4, so the inner image is drawn at
			// (6,4) with a size of 52x40.
			offsetX = this.Width / 10;
			offsetY = this.Height / 10;
			// The looks being replaced are released once the new ones are in place.
			System.Drawing.Image oldIdle = idleImage, oldPushed = pushedImage, oldDisabled = disabledImage;

			// idle
			idleImage = new System.Drawing.Bitmap ( this.Width, this.Height );
			System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage ( idleImage );
			using (System.Drawing.SolidBrush back = new System.Drawing.SolidBrush(actualBackColor)) graphics.FillRectangle(back, 0, 0, this.Width, this.Height);

			if(realizeButtonImg != null) graphics.DrawImage ( realizeButtonImg , offsetX, offsetY, this.Width-offsetX*2, this.Height-offsetY*2);

			// draw Button
			graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
			// SourceOver lets the frame's transparent pixels show the back color and the inner
			// image underneath.
			graphics.DrawImage ( FrameOuter, 0, 0, this.Width, this.Height);

			// pushed
			pushedImage = new System.Drawing.Bitmap ( this.Width, this.Height );
			// The Graphics object is disposed before being reassigned, because each Graphics
			// object draws onto a single bitmap.
			graphics.Dispose ();
			graphics = System.Drawing.Graphics.FromImage ( pushedImage );
			using (System.Drawing.SolidBrush back = new System.Drawing.SolidBrush(actualBackColor)) graphics.FillRectangle(back, 0, 0, this.Width, this.Height);

			if(realizeButtonImg != null) graphics.DrawImage ( realizeButtonImg , offsetX, offsetY, this.Width-offsetX*2, this.Height-offsetY*2);

			// draw Button
			graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
			graphics.DrawImage ( FramePushed, 0, 0, this.Width, this.Height);

			// disabled
			disabledImage = new System.Drawing.Bitmap ( this.Width, this.Height );
			graphics.Dispose ();
			graphics = System.Drawing.Graphics.FromImage ( disabledImage );
			using (System.Drawing.SolidBrush back = new System.Drawing.SolidBrush(actualBackColor)) graphics.FillRectangle(back, 0, 0, this.Width, this.Height);

			if(realizeButtonImg != null) graphics.DrawImage ( realizeButtonImg , offsetX, offsetY, this.Width-offsetX*2, this.Height-offsetY*2);

			// draw Button
			graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
			graphics.DrawImage ( FrameDisabled, 0, 0, this.Width, this.Height);
			graphics.Dispose ();

			// The new bitmap is set as the background before the old bitmaps are disposed, so the
			// control never shows a disposed image.
			DrawIdleImage ();
			if(oldIdle != null) oldIdle.Dispose ();
			if(oldPushed != null) oldPushed.Dispose ();
			if(oldDisabled != null) oldDisabled.Dispose ();
		}

		protected void DrawIdleImage () {
			if(!this.Enabled) {
				DrawDisabledImage ();
				return;
			}

			// This assigns through base because the overridden BackgroundImage setter discards any
			// value.
			base.BackgroundImage = idleImage;
		}

		protected void DrawPushedImage () {
			base.BackgroundImage = pushedImage;
		}

		protected void DrawDisabledImage () {
			base.BackgroundImage = disabledImage;
		}

		#endregion

		#region PUBLIC
		/// <summary>
		/// Gets or sets the image show inside the button, resolution will be adapted to the button.
		/// </summary>
		public System.Drawing.Image RealizeButtonImage {
			get {
				return realizeButtonImg;
			}
			set {
				realizeButtonImg = value;
				// GenerateImages already ends with DrawIdleImage, so the next call reassigns the
				// same bitmap.
				GenerateImages ();
				DrawIdleImage ();
			}
		}
		#endregion
		#region EVENTS
		private void RealizeButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			DrawPushedImage ();
		}

		private void RealizeButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			// This returns to the disabled bitmap instead of the idle one if the control is
			// disabled.
			DrawIdleImage ();
		}

		/// <summary>
		/// The bitmaps are built on Load, once the control has its designed size.
		/// </summary>
		private void RealizeButton_Load(object sender, System.EventArgs e) {
			GenerateImages ();
		}

		private void RealizeButton_VisibleChanged(object sender, System.EventArgs e) {
			GenerateImages ();
			DrawIdleImage ();
		}

		private void RealizeButton_Resize(object sender, System.EventArgs e) {
			GenerateImages ();
			DrawIdleImage ();
		}
		#region overrides

		public override System.Drawing.Color BackColor {
			get {
				return base.BackColor;
			}
			set {
				base.BackColor = value;
				// The base setter normally raises BackColorChanged, and that handler rebuilds the
				// bitmaps a second time.
				GenerateImages ();
			}
		}

		public override System.Drawing.Image BackgroundImage {
			get {
				return base.BackgroundImage;
			}
			// The setter is left empty so that outside assignments are ignored and only the
			// generated bitmaps are ever shown.
			set {
			}
		}

		#endregion

		protected System.Drawing.Color actualBackColor
		{
			get {
				// A Transparent back color is replaced by the parent's color because the bitmaps
				// are filled with an opaque rectangle. With no parent, the color is used
				// unchanged.
				if(this.Parent != null && System.Drawing.Color.Transparent == BackColor)
					return this.Parent.BackColor;
				else
					return BackColor;
			}
		}

		/// <summary>
		/// The bitmaps are rebuilt here because actualBackColor can depend on the new parent.
		/// </summary>
		private void RealizeButton_ParentChanged(object sender, System.EventArgs e) {
			GenerateImages ();
			DrawIdleImage ();
		}

		private void RealizeButton_BackColorChanged(object sender, System.EventArgs e) {
			GenerateImages ();
			DrawIdleImage ();
		}

		private void RealizeButton_EnabledChanged(object sender, System.EventArgs e) {
			// The disabled bitmap already exists, so a change to Enabled only swaps the displayed
			// bitmap.
			DrawIdleImage ();   //enable-disable	
		}
		#endregion
	}
}
