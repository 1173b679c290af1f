/*
 * Stores a touch menu item's main text and its details as two plain strings, shown in the
 * designer's MultiTouch category and saved with the form.
 */
using System.ComponentModel;

namespace DaldaRex
{
	/// <summary>
	/// TouchMenu Item
	/// </summary>
	public partial class TouchMenuItem
	{
		/// <summary>
		/// Starts as null until set, and no value is checked or changed on the way in or out.
		/// </summary>
		private string internText;
		private string internDetails;
		#region Properties
		/// <summary>
		/// Menu text
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("")]
		[Category("MultiTouch")]
		[Browsable(true)]
		public string Text
		{
			get{ return internText; }
			set{internText = value;}
		}
		/// <summary>
		/// Menu details
		/// </summary>
		[Category("MultiTouch")]
		[Browsable(true)]
		[Description("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string Details
		{
			get{ return internDetails; }
			set{internDetails = value;}
		}
		#endregion Properties
	}
}
