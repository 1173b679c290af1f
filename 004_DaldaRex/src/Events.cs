using System.Drawing;
using System.Windows.Forms;

namespace DaldaRex
{
	/// <summary>
	/// Generic arguments for double parameters
	/// </summary>
	public delegate void GestureRotationEventHandler(Control Source, double Angle, Point Center, SequenceStatus Status);
	/// <summary>
	/// Generic arguments for tap events
	/// </summary>
	public delegate void GesturePressAndTapEventHandler(Control Source, Point Position, Point Delta, SequenceStatus Status);	
	/// <summary>
	/// Generic aeguments for event with ULONG parameters
	/// </summary>
	public delegate void GestureTwoTapEventHandler(Control Source, ulong Distance, Point Center, SequenceStatus Status);
	/// <summary>
	/// Generic arguments for event with ULONG parameters
	/// </summary>
	public delegate void GestureZoomEventHandler(Control Source, ulong Distance, Point Center, SequenceStatus Status);
	/// <summary>
	/// Generic arguments for event with ULONG parameters
	/// </summary>
	public delegate void GestureSequenceEventHandler(Control Source, uint SequenceID);
	/// <summary>
	/// Same shape as the zoom callback. Distance is unsigned, so it is never negative. Position is
	/// the point for this step. Status marks whether the call is the first, a continuing or the
	/// last step of one gesture sequence. Its values 1, 2 and 4 are distinct bits.
	/// </summary>
	public delegate void GesturePanEventHandler(Control Source, ulong Distance, Point Position, SequenceStatus Status);

	/// <summary>
	/// Generic arguments for raw event handlers
	/// </summary>
	public delegate void RawGestureEventHandler(Control Source, GESTUREINFO GestureInfo, ref bool handled);

	/// <summary>
	/// Rotate start event handler
	/// </summary>
	public delegate void GestureRotateStartEventHandler(Control Source, double AbsoluteAngle, Point Center);

	/// <summary>
	/// Circle movement event handler
	/// </summary>
	public delegate void GestureCircleEventHandler(Control Source, bool clockwise, ref bool handled);

	/// <summary>
	/// Unknown gesture handler
	/// </summary>
	public delegate void GestureUnknownEventHandler(GESTUREINFO RawGestureInfo);

	/// <summary>
	/// Sequence status
	/// </summary>
	public enum SequenceStatus : int { Undefined = 0, First = 1, Continue = 2, Last = 4 };
}
