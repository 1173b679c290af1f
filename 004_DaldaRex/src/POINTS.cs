using System.Runtime.InteropServices;

namespace DaldaRex
{
	/// <summary>
	/// Sequential layout keeps declared order, so x occupies the first two bytes, as in Win32's POINTS.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct POINTS
	{
		public short x;
		public short y;
	} 
}
