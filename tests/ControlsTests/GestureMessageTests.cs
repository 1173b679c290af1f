/*
 * Tests how GestureControl and GesturePage turn WM_GESTURE messages into their gesture events.
 * Subclasses hand the protected WndProc to Deliver, which builds a GESTUREINFO in unmanaged
 * memory, passes it as LParam and frees it afterwards. The tests compare the logged order and
 * arguments, covering how ids, flags and ullArguments are decoded and how a handled
 * RawGestureEvent drops the specific event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DaldaRex;
using Xunit;

namespace ControlsTests
{
    public class GestureMessageTests
    {
        /// <summary>
        /// WndProc takes its Message by ref, so the forwarding delegate must too.
        /// </summary>
        delegate void Proc(ref Message m);

        /// <summary>
        /// WndProc is protected, so these subclasses reach it and hand it to Deliver.
        /// </summary>
        class ControlHost : GestureControl
        {
            public void Send(uint id, uint flags, ulong arguments) { Deliver(this, (ref Message m) => WndProc(ref m), id, flags, arguments); }
        }

        class PageHost : GesturePage
        {
            public void Send(uint id, uint flags, ulong arguments) { Deliver(this, (ref Message m) => WndProc(ref m), id, flags, arguments); }
        }

        // WM_GESTURE as Windows delivers it: LParam is the gesture handle, here the stand-in's
        // pointer to a filled GESTUREINFO in sequence 7, located at (10, 20) packed as Win32's
        // POINTS: x in the low word.
        static void Deliver(Control target, Proc wndProc, uint id, uint flags, ulong arguments)
        {
            // dwSequenceID 7 is the id that the start and end events report.
            var info = new GESTUREINFO { dwID = id, dwFlags = flags, dwSequenceID = 7, ullArguments = arguments };
            info.cbSize = (uint)Marshal.SizeOf(info);
            IntPtr handle = Marshal.AllocHGlobal((int)info.cbSize);
            Marshal.StructureToPtr(info, handle, false);
            // 10 | 20 << 16 is 1310730: 10 in the low word, 20 in the high word.
            Marshal.WriteInt32(handle, (int)Marshal.OffsetOf(typeof(GESTUREINFO), "ptsLocation"), 10 | 20 << 16);
            var message = Message.Create(target.Handle, 0x0119, IntPtr.Zero, handle);
            wndProc(ref message);
            Marshal.FreeHGlobal(handle);
        }

        /// <summary>
        /// Expected angles are rounded to 4 places, so 2 pi to 7 decimals is enough; rotation
        /// argument 65535 maps to +2 pi and 0 to -2 pi.
        /// </summary>
        const double TwoPi = 6.2831853;
        readonly List<string> log = new List<string>();

        [Fact]
        public void GestureControlRaisesEachGestureEvent()
        {
            var host = new ControlHost();
            host.GestureStart += (s, id) => log.Add("start " + id);
            host.GestureEnd += (s, id) => log.Add("end " + id);
            host.GestureZoom += (s, distance, centre, status) => log.Add("zoom " + distance + " " + centre + " " + status);
            host.GesturePan += (s, distance, position, status) => log.Add("pan " + distance + " " + position + " " + status);
            host.GestureRotateStart += (s, angle, centre) => log.Add("rotate start " + Math.Round(angle, 4) + " " + centre);
            host.GestureRotation += (s, angle, centre, status) => log.Add("rotation " + Math.Round(angle, 4) + " " + centre + " " + status);
            host.GestureTwoTap += (s, distance, centre, status) => log.Add("two tap " + distance + " " + centre + " " + status);
            host.GesturePressAndTap += (s, position, delta, status) => log.Add("press and tap " + position + " " + delta + " " + status);
            host.GestureUnknown += info => log.Add("unknown " + info.dwID);

            // dwID picks the event: 1 start, 2 end, 3 zoom, 4 pan, 5 rotate, 6 two-finger tap, 7
            // press and tap, and any other id unknown. Flags 1, 2, 4 and 0 print as First,
            // Continue, Last and Undefined. Rotate with flag 1 raises GestureRotateStart instead
            // of GestureRotation.
            host.Send(1, 0, 0);
            host.Send(3, 1, 250);
            host.Send(4, 2, 40);
            host.Send(5, 1, 65535);
            host.Send(5, 4, 0);
            host.Send(6, 4, 30);
            // 0x012CFFFB splits into the low word 0xFFFB, -5 as a signed 16-bit value, and the
            // high word 300, giving the delta's X and Y.
            host.Send(7, 0, 0x012CFFFB);
            host.Send(2, 0, 0);
            host.Send(99, 0, 0);
            Assert.Equal(new[]
            {
                "start 7",
                "zoom 250 {X=10,Y=20} First",
                "pan 40 {X=10,Y=20} Continue",
                "rotate start " + Math.Round(TwoPi, 4) + " {X=10,Y=20}",
                "rotation " + Math.Round(-TwoPi, 4) + " {X=10,Y=20} Last",
                "two tap 30 {X=10,Y=20} Last",
                "press and tap {X=10,Y=20} {X=-5,Y=300} Undefined",
                "end 7",
                "unknown 99",
            }, log);
        }

        [Fact]
        public void AHandledRawGestureStopsTheRest()
        {
            var host = new ControlHost();
            host.RawGestureEvent += (Control s, GESTUREINFO info, ref bool handled) => { log.Add("raw " + info.dwID); handled = info.dwID == 3; };
            host.GestureZoom += (s, distance, centre, status) => log.Add("zoom");
            host.GestureStart += (s, id) => log.Add("start");
            // Marking id 3 handled drops the zoom event; id 1 is not handled, so start follows its
            // raw entry.
            host.Send(3, 1, 250);
            host.Send(1, 0, 0);
            Assert.Equal(new[] { "raw 3", "raw 1", "start" }, log);
        }

        [Fact]
        public void GesturePageRaisesEachGestureEvent()
        {
            var page = new PageHost();
            page.RawGestureEvent += (Control s, GESTUREINFO info, ref bool handled) => handled = info.dwID == 2;
            page.GestureStart += (s, id) => log.Add("start " + id);
            page.GestureEnd += (s, id) => log.Add("end " + id);
            page.GestureZoom += (s, distance, centre, status) => log.Add("zoom " + distance + " " + centre + " " + status);
            page.GesturePan += (s, distance, position, status) => log.Add("pan " + distance + " " + position + " " + status);
            page.GestureRotateStart += (s, angle, centre) => log.Add("rotate start " + centre);
            page.GestureRotation += (s, angle, centre, status) => log.Add("rotation " + centre + " " + status);
            page.GestureTwoTap += (s, distance, centre, status) => log.Add("two tap " + distance + " " + centre);
            page.GesturePressAndTap += (s, position, delta, status) => log.Add("press and tap " + position + " " + delta);
            page.GestureUnknown += info => log.Add("unknown " + info.dwID);

            // Every id gets flags 5 and the same argument, except id 5, which gets flag 1 so that
            // it opens a rotation. Zoom, pan and two-tap report the whole argument, 19726331, and
            // status 5 prints as a number.
            foreach (uint id in new uint[] { 1, 2, 3, 4, 5, 6, 7, 8 })
                page.Send(id, id == 5 ? 1u : 5u, 0x012CFFFB);
            // The raw handler swallows id 2, so no end entry appears; this last rotate, with flag
            // 2, logs Continue.
            page.Send(5, 2, 0);
            Assert.Equal(new[]
            {
                "start 7",
                "zoom 19726331 {X=10,Y=20} 5",
                "pan 19726331 {X=10,Y=20} 5",
                "rotate start {X=10,Y=20}",
                "two tap 19726331 {X=10,Y=20}",
                "press and tap {X=10,Y=20} {X=-5,Y=300}",
                "unknown 8",
                "rotation {X=10,Y=20} Continue",
            }, log);
        }
    }
}
