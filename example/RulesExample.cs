using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using RuleManagerOCX;

namespace Example
{
    /// <summary>
    /// `rules [seconds]`: hosts RuleMainForm the way a video host does. The host's buffers (the rule
    /// and the frames) lie below 4 GB, since the control takes their addresses as 32-bit integers.
    /// It sets the language, hands in a trip-wire rule and colour-bar YUV frames, draws the zone and
    /// the trip wire with the mouse on the video, turns the wire's direction, and reads the rule back,
    /// printing every return code. With [seconds] the window stays up that long (for a screenshot).
    /// </summary>
    public static class RulesExample
    {
        [DllImport("libc")]
        private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

        /// <summary>
        /// 352 × 288 = 101376 luma bytes, plus two 176 × 144 chroma planes of 25344 bytes each,
        /// gives 152064 bytes.
        /// </summary>
        private const int Width = 352, Height = 288, FrameSize = Width * Height * 3 / 2;

        public static int Run(string[] args)
        {
            // The control takes addresses as 32-bit ints, so every buffer whose address is handed
            // to it comes from Below4GB.
            IntPtr rule = Below4GB(Marshal.SizeOf(typeof(HWDefinitions.RULE)));
            IntPtr ruleBack = Below4GB(Marshal.SizeOf(typeof(HWDefinitions.RULE)));
            IntPtr frame = Below4GB(FrameSize);
            Form host = new Form { Text = "rules", ClientSize = new Size(690, 623) };
            RuleMainForm control = new RuleMainForm { Dock = DockStyle.Fill };
            host.Controls.Add(control);
            host.Show();
            Pump();

            Console.WriteLine("Init(1)          = " + control.Init(1));
            // The buffer is fresh anonymous mapping with nothing in it to free, hence false.
            Marshal.StructureToPtr(TripWireRule(), rule, false);
            Console.WriteLine("SetRule          = " + control.SetRule((int)rule, 0));
            Frames(control, frame, 0, true);
            Console.WriteLine("IsModified       = " + control.IsModified());
            Console.WriteLine("GetRule, no zone = " + control.GetRule((int)ruleBack));

            // Find(...)[0] throws if a control of that name is not found.
            Control video = control.Controls.Find("uc_VideoPanel1", true)[0].Controls.Find("pictureBox1", true)[0];
            Click(control, "lblROI");
            ToolButton(control, "tlbrROI", "ROIPolygon");
            // Left clicks place the vertices; the right click closes the polygon where the pointer is.
            foreach (Point p in new[] { new Point(40, 40), new Point(310, 30), new Point(320, 250) })
            {
                Mouse(video, "OnMouseMove", MouseButtons.None, p);
                Mouse(video, "OnMouseDown", MouseButtons.Left, p);
                Mouse(video, "OnMouseUp", MouseButtons.Left, p);
            }
            Mouse(video, "OnMouseMove", MouseButtons.None, new Point(30, 260));
            Mouse(video, "OnMouseDown", MouseButtons.Right, new Point(30, 260));
            Mouse(video, "OnMouseUp", MouseButtons.Right, new Point(30, 260));
            Console.WriteLine("GetRule, no wire = " + control.GetRule((int)ruleBack));

            Click(control, "lblSatellite");
            ToolButton(control, "tlbrTripLine", "TripLine");
            Mouse(video, "OnMouseDown", MouseButtons.Left, new Point(90, 150));
            Mouse(video, "OnMouseMove", MouseButtons.Left, new Point(180, 140));
            Mouse(video, "OnMouseMove", MouseButtons.Left, new Point(260, 130));
            Mouse(video, "OnMouseUp", MouseButtons.Left, new Point(260, 130));
            ((RadioButton)control.Controls.Find("btnCLOCKWISE", true)[0]).Checked = true;
            Frames(control, frame, 3, true);

            Console.WriteLine("IsModified       = " + control.IsModified());
            Console.WriteLine("GetRule          = " + control.GetRule((int)ruleBack));
            HWDefinitions.RULE back = new HWDefinitions.RULE();
            // This overload fills the existing object, which needs RULE to be a reference type.
            Marshal.PtrToStructure(ruleBack, back);
            Console.WriteLine("rule read back: " + back.EventType + ", zone " + Points(back.pPolygonInfo, back.nPolyPointNum)
                + ", wire " + Points(back.pTripwireInfo, back.nTripwireNum) + " " + back.TripLineType
                + ", max " + back.MaxObjectSize.width + "x" + back.MaxObjectSize.height
                + ", min " + back.MinObjectSize.width + "x" + back.MinObjectSize.height + ", ratio " + back.nPressLineRatio);

            // args[1] holds the seconds, and int.Parse throws on a non-number. With no value,
            // until is now and the loop never runs.
            DateTime until = DateTime.Now.AddSeconds(args.Length > 1 ? int.Parse(args[1]) : 0);
            // Frames 0–5 are already sent, and each Frames call sends three, so n starts at 6 and
            // steps by 3.
            for (int i = 6; DateTime.Now < until; i += 3)
            {
                Frames(control, frame, i, false);
                Thread.Sleep(40);
            }
            host.Close();
            return 0;
        }

        /// <summary>Anonymous private memory mapped in the low 2 GB (Linux MAP_32BIT).</summary>
        private static IntPtr Below4GB(int size)
        {
            IntPtr p = mmap(IntPtr.Zero, (UIntPtr)size, 3 /* read, write */, 0x02 | 0x20 | 0x40 /* private, anonymous, 32-bit */, -1, IntPtr.Zero);
            // mmap signals failure with -1. Any address that does not fit in 32 bits is also
            // refused, since the control would get a cut address.
            if (p == new IntPtr(-1) || (ulong)p.ToInt64() >= 0x100000000UL)
            {
                throw new OutOfMemoryException("no memory below 4 GB");
            }
            return p;
        }

        private static HWDefinitions.RULE TripWireRule()
        {
            HWDefinitions.RULE r = new HWDefinitions.RULE();
            r.EventType = HWDefinitions._EVENT_TYPE.TRIPWIRE_DETECTION;
            // One chained assignment gives all four grades the same value. The member names are
            // used as they stand.
            r.AlgorithmParam.eDetectSensGrade = r.AlgorithmParam.eTrackSensGrade = r.AlgorithmParam.eDensityensGrade
                = r.AlgorithmParam.eEnvirGrade = HWDefinitions.PARAM_GRADE.BRILATOR_GRADE_NORMAL;
            r.MaxObjectSize.width = 60; r.MaxObjectSize.height = 120;
            r.MinObjectSize.width = 20; r.MinObjectSize.height = 40;
            r.nPressLineRatio = 50;
            r.pPolygonInfo = new HWDefinitions.RULE.TPOINT[16];
            r.pEarlyWarningInfo = new HWDefinitions.RULE.TPOINT[16];
            r.pTripwireInfo = new HWDefinitions.RULE.TPOINT[16];
            r.pDirectROIA = new HWDefinitions.RULE.TPOINT[16];
            r.pDirectROIB = new HWDefinitions.RULE.TPOINT[16];
            r.PedMaxRect = new HWDefinitions.RULE.TPOINT[16];
            r.PedMinRect = new HWDefinitions.RULE.TPOINT[16];
            return r;
        }

        /// <summary>Three frames of moving colour bars, YUV 4:2:0 planar (Y, then U, then V).</summary>
        private static void Frames(RuleMainForm control, IntPtr frame, int first, bool report)
        {
            // Each row is the Y, U and V value of one of eight vertical bars.
            int[,] bars = { { 235, 128, 128 }, { 210, 16, 146 }, { 170, 166, 16 }, { 145, 54, 34 }, { 106, 202, 222 }, { 81, 90, 240 }, { 41, 240, 110 }, { 16, 128, 128 } };
            for (int n = first; n < first + 3; n++)
            {
                byte[] yuv = new byte[FrameSize];
                for (int y = 0; y < Height; y++)
                {
                    for (int x = 0; x < Width; x++)
                    {
                        // Always 0–7, and the pattern moves 4 pixels per frame. For example, x =
                        // 340 with n = 3 wraps to 0, which is bar 0.
                        int bar = ((x + n * 4) % Width) * 8 / Width;
                        yuv[y * Width + x] = (byte)bars[bar, 0];
                        if (x % 2 == 0 && y % 2 == 0)
                        {
                            // One U and one V sample for each 2×2 block, taken from its top-left
                            // pixel. U starts at byte 101376 and V at 126720.
                            yuv[Width * Height + (y / 2) * (Width / 2) + x / 2] = (byte)bars[bar, 1];
                            yuv[Width * Height * 5 / 4 + (y / 2) * (Width / 2) + x / 2] = (byte)bars[bar, 2];
                        }
                    }
                }
                Marshal.Copy(yuv, 0, frame, FrameSize);
                int code = control.RenderYUV((int)frame, FrameSize, Width, Height);
                if (report && n == first)
                {
                    Console.WriteLine("RenderYUV        = " + code);
                }
                Pump();
            }
        }

        private static void Pump()
        {
            // Several passes, so messages posted while earlier ones were handled are handled
            // before the next step.
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
            }
        }

        // The user's clicks: raised on the controls as WinForms raises them for a real click.
        private static void Click(Control root, string name)
        {
            // OnClick is protected, so it is reached through reflection. It raises Click with no
            // mouse input.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(root.Controls.Find(name, true)[0], new object[] { EventArgs.Empty });
        }

        private static void ToolButton(Control root, string toolbar, string tag)
        {
            ToolBar bar = (ToolBar)root.Controls.Find(toolbar, true)[0];
            foreach (ToolBarButton button in bar.Buttons)
            {
                // Every button with this tag is clicked. If none matches, nothing happens and no
                // error is raised.
                if ((string)button.Tag == tag)
                {
                    typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(bar, new object[] { new ToolBarButtonClickEventArgs(button) });
                }
            }
        }

        /// <summary>A mouse event at a point of the frame (image pixels), in the video's client pixels.</summary>
        private static void Mouse(Control video, string what, MouseButtons button, Point image)
        {
            // Integer scaling from 352 × 288 to the client size. A 704-pixel-wide client, for
            // example, puts image x 40 at client x 80.
            Point client = new Point(image.X * video.ClientSize.Width / Width, image.Y * video.ClientSize.Height / Height);
            typeof(Control).GetMethod(what, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(video, new object[] { new MouseEventArgs(button, 1, client.X, client.Y, 0) });
            Pump();
        }

        private static string Points(HWDefinitions.RULE.TPOINT[] points, int count)
        {
            string text = "";
            // count must not exceed points.Length or indexing throws.
            for (int i = 0; i < count; i++)
            {
                text += "(" + points[i].x + "," + points[i].y + ")";
            }
            return text;
        }
    }
}
