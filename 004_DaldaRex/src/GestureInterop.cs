using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace DaldaRex
{
    // interop
    internal class GestureInterop
    { 
        #region Gesture constants
        // Gesture flags - GESTUREINFO.dwFlags
        public const uint GF_BEGIN      = 0x00000001;
        /// <summary>
        /// These are bit values; test dwFlags with &amp; because several can be set at once.
        /// </summary>
        public const uint GF_INERTIA    = 0x00000002;
        public const uint GF_END        = 0x00000004;

        // Gesture IDs
        public const uint GID_BEGIN      = 1;
        public const uint GID_END        = 2;
        public const uint GID_ZOOM       = 3;
        public const uint GID_PAN        = 4;
        public const uint GID_ROTATE     = 5;
        public const uint GID_TWOFINGERTAP = 6;
        public const uint GID_PRESSANDTAP  = 7;
        /// <summary>
        /// Same value as GID_PRESSANDTAP, so a switch cannot list both as case labels.
        /// </summary>
        public const uint GID_ROLLOVER     = GID_PRESSANDTAP;

        /// <summary>
        /// Its LParam carries the handle that is passed to GetGestureInfo.
        /// </summary>
        public const int WM_GESTURE         = 0x0119;
        #endregion

        [DllImport("user32.dll", EntryPoint = "GetGestureInfo")]
        public static extern bool GetGestureInfo(System.IntPtr hGestureInfo, ref GESTUREINFO GestureInfo);

        [DllImport("user32.dll", EntryPoint = "CloseGestureInfoHandle")]
        public static extern bool CloseGestureInfoHandle(System.IntPtr hGestureInfo);

        /// <summary>
        /// Convert the rotation angle from gesture arguments
        /// </summary>
        /// <param name="paramAngle"></param>
        /// <returns>Angle in radians</returns>
        public static double GID_ROTATE_ANGLE_FROM_ARGUMENT(UInt64 paramAngle)
        {
            // Maps the 0..65535 argument linearly onto -2π..+2π radians: 0 gives about -6.283,
            // 32767.5 gives 0, and 65535 gives about +6.283.
            return (((paramAngle / 65535.0) * 4.0 * 3.14159265) - 6.2831853);
        }
    }

    /// <summary>
    /// Gesture information structure (passed in the LParam of the WM_GESTURE message)
    /// </summary>
    public struct GESTUREINFO
    {
        /// <summary>
        /// Fields are marshalled in declaration order, so this order must not change.
        /// </summary>
        public uint cbSize;
        // Size, in bytes, of this structure (including variable length Args field)   
        public uint dwFlags;
        // Gesture flags - GF_*   
        public uint dwID;
        // Gesture ID - GID_*   
        public System.IntPtr hwndTarget;
        // Handle to the target window   
        public POINTS ptsLocation;
        // Current location of the gesture   
        public uint dwInstanceID;
        // Internally used   
        public uint dwSequenceID;
        // Internally used   
        public ulong ullArguments;
        // Arguments for gestures whose arguments fit in 8 BYTES   
        public uint cbExtraArgs; 
        // Size, in bytes, of extra arguments, if any, that accompany this gesture   
         
        /// <summary>
        /// The cbSize variable is set in the copy constructor.
        /// IMPORTANT: It is then overriden with the correct size of the struct!
        /// Therefor it is NOT a copy constructor!
        /// </summary>
        /// <param name="copyFrom"></param>
        public GESTUREINFO(GESTUREINFO copyFrom)
        {
            // The size is recomputed, not copied, so even a zeroed source struct yields a cbSize
            // that GetGestureInfo can accept.
            cbSize = (uint)Marshal.SizeOf(typeof(GESTUREINFO));
            dwFlags = copyFrom.dwFlags;
            dwID = copyFrom.dwID;
            hwndTarget = copyFrom.hwndTarget;
            ptsLocation = copyFrom.ptsLocation;
            dwInstanceID = copyFrom.dwInstanceID;
            dwSequenceID = copyFrom.dwSequenceID;
            ullArguments = copyFrom.ullArguments;
            cbExtraArgs = copyFrom.cbExtraArgs;
        }
    };
}
