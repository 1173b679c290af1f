using System.Runtime.InteropServices;

namespace DaldaRex
{
	/// <summary>
	/// Sequential layout keeps declared order, so y occupies the first two bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct POINTS
	{
		public short y;
		public short x;
	} 
}
