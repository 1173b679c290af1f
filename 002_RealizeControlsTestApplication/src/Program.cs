/*
 * Builds a 256 x 80 SteelBlue window holding three RealizeButton controls that share one system
 * information icon, then runs it as the main form.
 */
namespace RealizeControlsTestApplication
{
	static class Program
	{
		/// <summary>
		/// The test window: a RealizeButton enabled, one disabled and one whose Transparent back colour shows the form's.
		/// </summary>
		internal static System.Windows.Forms.Form CreateMainForm () {
			System.Windows.Forms.Form form = new System.Windows.Forms.Form ();
			form.Text = "RealizeButton";
			form.BackColor = System.Drawing.Color.SteelBlue;
			form.ClientSize = new System.Drawing.Size ( 256, 80 );
			// One bitmap serves all three buttons; it is made once here and not disposed in this
			// code.
			System.Drawing.Image picture = System.Drawing.SystemIcons.Information.ToBitmap ();

			RealizeButton enabledButton = new RealizeButton ();
			enabledButton.Location = new System.Drawing.Point ( 16, 16 );
			enabledButton.RealizeButtonImage = picture;

			RealizeButton disabledButton = new RealizeButton ();
			disabledButton.Location = new System.Drawing.Point ( 96, 16 );
			disabledButton.RealizeButtonImage = picture;
			disabledButton.Enabled = false;

			RealizeButton transparentButton = new RealizeButton ();
			transparentButton.Location = new System.Drawing.Point ( 176, 16 );
			transparentButton.RealizeButtonImage = picture;
			transparentButton.BackColor = System.Drawing.Color.Transparent;

			form.Controls.AddRange ( new System.Windows.Forms.Control[] { enabledButton, disabledButton, transparentButton } );
			return form;
		}

		/// <summary>
		/// Windows Forms expects its UI thread in a single-threaded apartment; Application.Run
		/// shows the form and pumps messages until the form closes.
		/// </summary>
		[System.STAThread]
		static void Main () {
			System.Windows.Forms.Application.Run ( CreateMainForm () );
		}
	}
}
