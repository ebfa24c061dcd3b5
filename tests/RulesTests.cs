using System.Linq;
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RuleManagerOCX;
using Xunit;
using RULE = RuleManagerOCX.HWDefinitions.RULE;
using TPOINT = RuleManagerOCX.HWDefinitions.RULE.TPOINT;
using EVENT = RuleManagerOCX.HWDefinitions._EVENT_TYPE;

namespace Tests
{
    /// <summary>
    /// The rule control as a video host drives it: buffers below 4 GB, frames, rules in and out,
    /// and the user's clicks and drags on the video.
    /// </summary>
    public class RulesTests
    {
        [Fact]
        public void LoadedRuleIsShownAndReadBackUnchanged()
        {
            using (Host h = new Host())
            {
                RULE rule = Host.Rule(EVENT.TRIPWIRE_DETECTION);
                // Five polygon points, so the read-back count must be 5.
                Host.Points(rule.pPolygonInfo, out rule.nPolyPointNum, 20, 20, 300, 30, 320, 250, 150, 270, 30, 240);
                Host.Points(rule.pTripwireInfo, out rule.nTripwireNum, 100, 100, 200, 150);
                rule.TripLineType = HWDefinitions._TRIPWIRE.CLOCKWISE;
                // With 0 as lNew the rule is loaded as given.
                Assert.Equal(0, h.Set(rule, 0));
                // A trip-wire rule shows the trip-wire label.
                Assert.True(h.Find("lblSatellite").Visible);
                // A rule just loaded counts as unmodified.
                Assert.Equal(0, h.Control.IsModified());
                // GetRule writes the current rule into Back and returns 0 on success.
                Assert.Equal(0, h.Control.GetRule((int)h.Back));
                RULE back = h.ReadBack();
                Assert.Equal(5, back.nPolyPointNum);
                Assert.Equal(320, back.pPolygonInfo[2].x);
                Assert.Equal(150, back.pTripwireInfo[1].y);
                Assert.Equal(HWDefinitions._TRIPWIRE.CLOCKWISE, back.TripLineType);
                // The default object size from Rule comes back unchanged.
                Assert.Equal(120, back.MaxObjectSize.height);
            }
        }

        [Fact]
        public void SetRuleRefusesNoEventAndNoPointer()
        {
            using (Host h = new Host())
            {
                // A rule with no event is refused, with a different code for each lNew.
                Assert.Equal(12289, h.Set(Host.Rule(EVENT.NO_EVENT), 0));
                Assert.Equal(12291, h.Set(Host.Rule(EVENT.NO_EVENT), 1));
                // After the refusals no rule is loaded, and GetRule says so.
                Assert.Equal(16387, h.Control.GetRule((int)h.Back));
                Assert.Equal(0, h.Set(Host.Rule(EVENT.ROUTE_DETECTION), 1));
                Assert.True(h.Find("lblROI2").Visible);
                // A zero pointer is refused, and the zone label is hidden.
                Assert.Equal(12294, h.Control.SetRule(0, 0));
                Assert.False(h.Find("lblROI").Visible);
                // GetRule with a zero pointer has its own code.
                Assert.Equal(16386, h.Control.GetRule(0));
            }
        }

        [Fact]
        public void FramesAreConvertedAndEveryThirdIsShown()
        {
            using (Host h = new Host())
            {
                PictureBox video = (PictureBox)h.Video;
                // The first frame is shown: these Y, U, V values come out pure red.
                Assert.Equal(0, h.Frame(81, 90, 240));
                Assert.Equal(Color.FromArgb(255, 0, 0), ((Bitmap)video.Image).GetPixel(100, 100));
                // The next two frames are not shown, so the picture stays red.
                h.Frame(41, 240, 110);
                h.Frame(41, 240, 110);
                Assert.Equal(Color.FromArgb(255, 0, 0), ((Bitmap)video.Image).GetPixel(100, 100));
                // The third frame after the shown one is displayed, so blue appears.
                h.Frame(41, 240, 110);
                Assert.Equal(Color.FromArgb(0, 0, 255), ((Bitmap)video.Image).GetPixel(100, 100));
                // A zero buffer and a zero width each have their own code.
                Assert.Equal(8194, h.Control.RenderYUV(0, Host.FrameSize, Host.W, Host.H));
                Assert.Equal(8193, h.Control.RenderYUV((int)h.FrameBuffer, Host.FrameSize, 0, Host.H));
                // Three calls, so one lands on a frame the control processes; 350 x 2 gives 1050
                // bytes, and that call returns 8195.
                Assert.Contains(8195, new[] { 0, 1, 2 }.Select(i => h.Control.RenderYUV((int)h.FrameBuffer, 350 * 2 * 3 / 2, 350, 2)).ToArray());
            }
        }

        [Fact]
        public void OddHeightFrameTakesItsChromaFromRoundedUpPlanes()
        {
            using (Host h = new Host())
            {
                // 352 x 287: Y 352 x 287, then U and V each 176 x 144 (the last chroma row serves one row)
                int y = Host.W * 287, c = 176 * 144;
                // 352 * 287 = 101024 luma bytes plus 2 * 25344 chroma bytes is 151712, which fits
                // in the 152064-byte buffer.
                byte[] yuv = new byte[y + 2 * c];
                for (int i = 0; i < yuv.Length; i++) yuv[i] = i < y ? (byte)81 : i < y + c ? (byte)90 : (byte)240;
                Marshal.Copy(yuv, 0, h.FrameBuffer, yuv.Length);
                Assert.Equal(0, h.Control.RenderYUV((int)h.FrameBuffer, (uint)yuv.Length, Host.W, 287));
                Bitmap shown = (Bitmap)((PictureBox)h.Video).Image;
                // Both the top row and the last row, which reads chroma row 143, must come out
                // red.
                Assert.Equal(Color.FromArgb(255, 0, 0), shown.GetPixel(100, 0));
                Assert.Equal(Color.FromArgb(255, 0, 0), shown.GetPixel(100, 286));
            }
        }

        [Fact]
        public void LanguageSwitchesTheTexts()
        {
            using (Host h = new Host())
            {
                // Language 0 gives the Chinese labels and 1 the English ones; -1 and 9 are refused
                // with different codes.
                Assert.Equal(0, h.Control.Init(0));
                Assert.Equal("报警区域", h.Find("lblROI").Text);
                Assert.Equal(0, h.Control.Init(1));
                Assert.Equal("ROI", h.Find("lblROI").Text);
                Assert.Equal(4097, h.Control.Init(-1));
                Assert.Equal(4098, h.Control.Init(9));
            }
        }

        [Fact]
        public void RectangleZoneIsDrawnWithTheMouse()
        {
            using (Host h = new Host())
            {
                // An intrusion rule with no zone yet, and a grey frame to draw on.
                h.Set(Host.Rule(EVENT.INTRUSION_DETECTION), 0);
                h.Frame(128, 128, 128);
                h.Click("lblROI");
                h.Tool("tlbrROI", "ROIRectangle");
                // Seen gives the points after the mouse mapping truncates, so the comparison is
                // exact.
                Point a = h.Seen(40, 30), b = h.Seen(300, 250);
                h.Mouse("OnMouseDown", MouseButtons.Left, 40, 30);
                h.Mouse("OnMouseMove", MouseButtons.Left, 300, 250);
                h.Mouse("OnMouseUp", MouseButtons.Left, 300, 250);
                Assert.Equal(0, h.Control.GetRule((int)h.Back));
                RULE back = h.ReadBack();
                Assert.Equal(4, back.nPolyPointNum);
                // The corners come back starting at the press point and running down, across, then
                // up.
                Assert.Equal(new[] { a.X, a.Y, a.X, b.Y, b.X, b.Y, b.X, a.Y },
                    new int[] { back.pPolygonInfo[0].x, back.pPolygonInfo[0].y, back.pPolygonInfo[1].x, back.pPolygonInfo[1].y,
                                back.pPolygonInfo[2].x, back.pPolygonInfo[2].y, back.pPolygonInfo[3].x, back.pPolygonInfo[3].y });
            }
        }

        [Fact]
        public void PolygonZoneRefusesACrossingVertexAndClosesAtSixteen()
        {
            using (Host h = new Host())
            {
                h.Set(Host.Rule(EVENT.INTRUSION_DETECTION), 0);
                h.Frame(128, 128, 128);
                h.Click("lblROI");
                h.Tool("tlbrROI", "ROIPolygon");
                h.Vertex(50, 50);
                h.Vertex(250, 50);
                h.Vertex(250, 250);
                h.Vertex(300, 100);             // its edge to the first vertex would cross the second edge
                // A right click adds a last vertex where it lands and closes the zone, giving four
                // points.
                h.Mouse("OnMouseMove", MouseButtons.None, 100, 250);
                h.Mouse("OnMouseDown", MouseButtons.Right, 100, 250);
                Assert.Equal(0, h.Control.GetRule((int)h.Back));
                RULE back = h.ReadBack();
                Assert.Equal(4, back.nPolyPointNum);
                Assert.Equal(h.Seen(100, 250).X, back.pPolygonInfo[3].x);

                h.Tool("tlbrROI", "ROIClear");
                h.Tool("tlbrROI", "ROIPolygon");
                for (int i = 0; i < 17; i++)    // a convex arc, one vertex more than the device holds
                {
                    // Seventeen points along a half ellipse around (176, 40), with radii 150 and
                    // 200; it stays convex, so none is refused for crossing.
                    double angle = Math.PI * i / 17;
                    h.Vertex(176 + (int)(150 * Math.Cos(angle)), 40 + (int)(200 * Math.Sin(angle)));
                }
                Assert.Equal(0, h.Control.GetRule((int)h.Back));
                // The zone closes itself at sixteen vertices and drops the seventeenth.
                Assert.Equal(16, h.ReadBack().nPolyPointNum);

                h.Tool("tlbrROI", "ROIClear");
                h.Tool("tlbrROI", "ROIPolygon");
                foreach (int[] p in new[] { new[] { 100, 200 }, new[] { 100, 50 }, new[] { 300, 50 }, new[] { 300, 200 }, new[] { 200, 200 }, new[] { 150, 250 } })
                {
                    h.Vertex(p[0], p[1]);
                }
                h.Vertex(50, 200);              // its edge to the first vertex lies on the line of an edge, clear of it
                h.Mouse("OnMouseMove", MouseButtons.None, 70, 180);
                h.Mouse("OnMouseDown", MouseButtons.Right, 70, 180);
                Assert.Equal(0, h.Control.GetRule((int)h.Back));
                back = h.ReadBack();
                // Six vertices, the one at (50, 200) and the right click make eight.
                Assert.Equal(8, back.nPolyPointNum);
                Assert.Equal(h.Seen(50, 200).X, back.pPolygonInfo[6].x);
            }
        }

        [Fact]
        public void TripWireSegmentsAreDrawnAndTheirDirectionChanged()
        {
            using (Host h = new Host())
            {
                RULE rule = Host.Rule(EVENT.TRIPWIRE_DETECTION);
                Host.Points(rule.pPolygonInfo, out rule.nPolyPointNum, 10, 10, 10, 280, 340, 280, 340, 10);
                h.Set(rule, 0);
                h.Frame(128, 128, 128);
                // A zone alone is not enough for a trip-wire rule.
                Assert.Equal(24578, h.Control.GetRule((int)h.Back));
                h.Click("lblSatellite");
                h.Tool("tlbrTripLine", "TripLine");
                // Each drag draws one segment of two points, so two drags give four.
                h.Drag(60, 100, 200, 120);
                h.Drag(60, 200, 200, 220);
                ((RadioButton)h.Find("btnINVERSEHOUR")).Checked = true;
                Assert.Equal(0, h.Control.GetRule((int)h.Back));
                RULE back = h.ReadBack();
                Assert.Equal(4, back.nTripwireNum);
                Assert.Equal(h.Seen(200, 220).Y, back.pTripwireInfo[3].y);
                Assert.Equal(HWDefinitions._TRIPWIRE.INVERSEHOUR, back.TripLineType);
            }
        }

        [Fact]
        public void AClickAfterATripWireSegmentLeavesTheSegmentAsDrawn()
        {
            using (Host h = new Host())
            {
                RULE rule = Host.Rule(EVENT.TRIPWIRE_DETECTION);
                Host.Points(rule.pPolygonInfo, out rule.nPolyPointNum, 10, 10, 10, 280, 340, 280, 340, 10);
                h.Set(rule, 0);
                h.Frame(128, 128, 128);
                h.Click("lblSatellite");
                h.Tool("tlbrTripLine", "TripLine");
                h.Drag(60, 100, 200, 120);
                h.Vertex(150, 250);             // a click draws no segment
                Assert.Equal(0, h.Control.GetRule((int)h.Back));
                RULE back = h.ReadBack();
                // Only the dragged segment remains.
                Assert.Equal(2, back.nTripwireNum);
                Assert.Equal(h.Seen(200, 120).Y, back.pTripwireInfo[1].y);
            }
        }

        [Fact]
        public void WarningZoneIsDrawnAroundTheZone()
        {
            using (Host h = new Host())
            {
                RULE rule = Host.Rule(EVENT.INTRUSION_DETECTION);
                Host.Points(rule.pPolygonInfo, out rule.nPolyPointNum, 100, 80, 100, 200, 250, 200, 250, 80);
                h.Set(rule, 0);
                h.Frame(128, 128, 128);
                // The ignore label opens the warning-zone tool.
                h.Click("lblIgnore");
                h.Tool("tlbrForecastROI", "ForecastROIPolygon");
                h.Vertex(20, 20);
                h.Vertex(330, 20);
                h.Vertex(330, 270);
                h.Mouse("OnMouseMove", MouseButtons.None, 20, 270);
                h.Mouse("OnMouseDown", MouseButtons.Right, 20, 270);
                Assert.Equal(0, h.Control.GetRule((int)h.Back));
                RULE back = h.ReadBack();
                // Three clicks and the closing right click make four points.
                Assert.Equal(4, back.nEarlyWarningPointNum);
                Assert.Equal(h.Seen(330, 270).X, back.pEarlyWarningInfo[2].x);
            }
        }

        [Fact]
        public void ObjectSizeBoxesAreDrawnWithTheMouse()
        {
            using (Host h = new Host())
            {
                RULE rule = Host.Rule(EVENT.INTRUSION_DETECTION);
                // Zero object sizes make GetRule refuse with the no-size code.
                rule.MaxObjectSize = rule.MinObjectSize = new HWDefinitions.SIZE();
                Host.Points(rule.pPolygonInfo, out rule.nPolyPointNum, 10, 10, 10, 280, 340, 280, 340, 10);
                h.Set(rule, 0);
                h.Frame(128, 128, 128);
                Assert.Equal(24580, h.Control.GetRule((int)h.Back));
                h.Click("lblMaxMin");
                h.Tool("tlbrMaxMin", "Max");
                h.Drag(100, 50, 180, 210);
                h.Tool("tlbrMaxMin", "Min");
                h.Drag(120, 100, 140, 140);
                Assert.Equal(0, h.Control.GetRule((int)h.Back));
                RULE back = h.ReadBack();
                // The box sizes are differences between the mapped corners, so Seen is used for
                // both ends.
                Assert.Equal(h.Seen(180, 210).X - h.Seen(100, 50).X, back.MaxObjectSize.width);
                Assert.Equal(h.Seen(140, 140).Y - h.Seen(120, 100).Y, back.MinObjectSize.height);
            }
        }

        [Fact]
        public void GetRuleNamesTheBadShape()
        {
            using (Host h = new Host())
            {
                RULE rule = Host.Rule(EVENT.INTRUSION_DETECTION);
                // A triangle with legs of 50, smaller than the 60 x 120 default largest object.
                Host.Points(rule.pPolygonInfo, out rule.nPolyPointNum, 10, 10, 60, 10, 10, 60);
                h.Set(rule, 0);
                Assert.Equal(24577, h.Control.GetRule((int)h.Back));      // the zone is smaller than the largest object
                h.Set(Host.Rule(EVENT.INTRUSION_DETECTION), 0);
                Assert.Equal(24579, h.Control.GetRule((int)h.Back));      // no zone
                rule = Host.Rule(EVENT.TRIPWIRE_DETECTION);
                Host.Points(rule.pPolygonInfo, out rule.nPolyPointNum, 10, 10, 10, 280, 340, 280, 340, 10);
                h.Set(rule, 0);
                Assert.Equal(24578, h.Control.GetRule((int)h.Back));      // no trip wire
                rule.MaxObjectSize = new HWDefinitions.SIZE();
                h.Set(rule, 0);
                Assert.Equal(24580, h.Control.GetRule((int)h.Back));      // no object size
            }
        }

        [Fact]
        public void ParametersAreEditedAndReadBack()
        {
            using (Host h = new Host())
            {
                RULE rule = Host.Rule(EVENT.LOITERING_DETECTION);
                Host.Points(rule.pPolygonInfo, out rule.nPolyPointNum, 10, 10, 10, 280, 340, 280, 340, 10);
                rule.nTimeThreshold = 60;
                h.Set(rule, 0);
                Assert.Equal(0, h.Control.IsModified());
                ((TrackBar)h.Find("trkBrSensitivity")).Value = 2;
                ((RadioButton)h.Find("rbn_InDoor")).Checked = true;
                ((NumericUpDown)h.Find("numUpDnTimeToAlert")).Value = 120;
                // Changing any control marks the rule as modified.
                Assert.Equal(1, h.Control.IsModified());
                Assert.Equal(0, h.Control.GetRule((int)h.Back));
                RULE back = h.ReadBack();
                Assert.Equal(HWDefinitions.PARAM_GRADE.BRILATOR_GRADE_BIG, back.AlgorithmParam.eDetectSensGrade);
                Assert.Equal(HWDefinitions.PARAM_GRADE.BRILATOR_GRADE_NORMAL, back.AlgorithmParam.eTrackSensGrade);
                Assert.Equal(HWDefinitions.PARAM_GRADE.BRILATOR_GRADE_BIG, back.AlgorithmParam.eEnvirGrade);
                Assert.Equal(120, back.nTimeThreshold);

                rule = Host.Rule(EVENT.ROUTE_DETECTION);
                Host.Points(rule.pDirectROIA, out rule.nDirectROIA, 10, 10, 10, 120, 340, 120, 340, 10);
                Host.Points(rule.pDirectROIB, out rule.nDirectROIB, 10, 160, 10, 280, 340, 280, 340, 160);
                h.Set(rule, 0);
                ((RadioButton)h.Find("rdBtnFromAToB")).Checked = true;
                Assert.Equal(0, h.Control.GetRule((int)h.Back));
                Assert.Equal(HWDefinitions.PATHAB.DIRECTION_ATOB, h.ReadBack().ObjectPath);
            }
        }

        [Fact]
        public void IsModifiedSeesDrawingAndHasNoRuleAsChanged()
        {
            using (Host h = new Host())
            {
                // With no rule loaded, IsModified reports a change.
                Assert.Equal(1, h.Control.IsModified());
                RULE rule = Host.Rule(EVENT.INTRUSION_DETECTION);
                Host.Points(rule.pPolygonInfo, out rule.nPolyPointNum, 10, 10, 10, 280, 340, 280, 340, 10);
                h.Set(rule, 0);
                h.Frame(128, 128, 128);
                Assert.Equal(0, h.Control.IsModified());
                h.Click("lblROI");
                h.Tool("tlbrROI", "ROIClear");
                // Clearing the zone counts as a change.
                Assert.Equal(1, h.Control.IsModified());
            }
        }

        [Fact]
        public void CrowdParametersComeFromACapturedFrameUpToTheDetector()
        {
            using (Host h = new Host())
            {
                RULE rule = Host.Rule(EVENT.CROWD_DENSITY);
                Host.Points(rule.pPolygonInfo, out rule.nPolyPointNum, 10, 10, 10, 280, 340, 280, 340, 10);
                // These rectangles are written as three point pairs; their counts are not kept.
                Host.Points(rule.PedMaxRect, out ushort unused, 100, 50, 0, 0, 160, 170);
                Host.Points(rule.PedMinRect, out unused, 120, 80, 0, 0, 140, 120);
                h.Set(rule, 0);
                ((TrackBar)h.Find("trkBrSensitivity")).Value = 0;
                Assert.Equal(16389, h.Control.GetRule((int)h.Back));     // changed, and no parameters obtained yet
                Assert.Equal(1, h.Answering(() => h.Click("btn_Parmer")));   // no frame captured yet
                Assert.False(h.Find("uc_CrowdImagePanel1").Visible);
                h.Frame(81, 90, 240);                                      // the capture frame
                // The crowd panel appears only once a frame follows the parameter click.
                Assert.True(h.Find("uc_CrowdImagePanel1").Visible);
                Assert.Equal(1, h.Answering(() => h.Click("btn_SetCrowd")));  // the detector stand-in has no result
                Assert.Equal(0, h.Control.GetRule((int)h.Back));
                // Density level 5 is read back.
                Assert.Equal(5, h.ReadBack().nDensityLevel);
            }
        }

        [Fact]
        public void NextFrameSendsTheNextFrameToTheCrowdPanel()
        {
            using (Host h = new Host())
            {
                RULE rule = Host.Rule(EVENT.CROWD_DENSITY);
                Host.Points(rule.pPolygonInfo, out rule.nPolyPointNum, 10, 10, 10, 280, 340, 280, 340, 10);
                Host.Points(rule.PedMaxRect, out ushort unused, 100, 50, 0, 0, 160, 170);
                Host.Points(rule.PedMinRect, out unused, 120, 80, 0, 0, 140, 120);
                h.Set(rule, 0);
                h.Answering(() => h.Click("btn_Parmer"));
                h.Frame(81, 90, 240);                                      // the capture frame
                // After this click the next frame rendered goes to the crowd panel as well.
                h.Click("btn_Next_Frame");
                h.Frame(41, 240, 110);
                PictureBox crowd = (PictureBox)h.Find("uc_CrowdImagePanel1").Controls.Find("pictureBox1", true)[0];
                Assert.Equal(Color.FromArgb(0, 0, 255), ((Bitmap)crowd.Image).GetPixel(100, 100));
            }
        }

        /// <summary>A host window with the control, and its buffers below 4 GB.</summary>
        private sealed class Host : IDisposable
        {
            /// <summary>
            /// One 4:2:0 frame is 352 * 288 * 3 / 2 = 152064 bytes.
            /// </summary>
            public const int W = 352, H = 288, FrameSize = W * H * 3 / 2;
            public readonly RuleMainForm Control = new RuleMainForm { Dock = DockStyle.Fill };
            /// <summary>
            /// The control takes addresses as int, so each buffer must sit below 2 GB for the cast
            /// to keep it whole and positive.
            /// </summary>
            public readonly IntPtr RuleBuffer = Below4GB(Marshal.SizeOf(typeof(RULE)));
            public readonly IntPtr Back = Below4GB(Marshal.SizeOf(typeof(RULE)));
            public readonly IntPtr FrameBuffer = Below4GB(FrameSize);
            private readonly Form form = new Form { ClientSize = new Size(690, 623) };

            [DllImport("libc")]
            private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

            [DllImport("libc")]
            private static extern int munmap(IntPtr addr, UIntPtr length);

            public Host()
            {
                form.Controls.Add(Control);
                // The form is shown and pumped before Init so the control's handles exist when the
                // language is applied.
                form.Show();
                Pump();
                Control.Init(1);
            }

            private static IntPtr Below4GB(int size)
            {
                // Read and write, private, anonymous and 32-bit on Linux x86-64; fd is -1 because
                // nothing is mapped from a file.
                IntPtr p = mmap(IntPtr.Zero, (UIntPtr)size, 3, 0x02 | 0x20 | 0x40, -1, IntPtr.Zero);
                // A failed mmap returns -1, which as ulong fails this check too.
                Assert.True((ulong)p.ToInt64() < 0x80000000UL);
                return p;
            }

            public static RULE Rule(EVENT type)
            {
                // Only trip-wire rules get a press-line ratio, of 50.
                RULE r = new RULE { EventType = type, nPressLineRatio = (ushort)(type == EVENT.TRIPWIRE_DETECTION ? 50 : 0) };
                r.AlgorithmParam.eDetectSensGrade = r.AlgorithmParam.eTrackSensGrade = r.AlgorithmParam.eDensityensGrade
                    = r.AlgorithmParam.eEnvirGrade = HWDefinitions.PARAM_GRADE.BRILATOR_GRADE_NORMAL;
                r.MaxObjectSize.width = 60; r.MaxObjectSize.height = 120;
                r.MinObjectSize.width = 20; r.MinObjectSize.height = 40;
                // Every point array gets 16 entries, the most a zone holds in the polygon test.
                r.pPolygonInfo = new TPOINT[16]; r.pEarlyWarningInfo = new TPOINT[16]; r.pTripwireInfo = new TPOINT[16];
                r.pDirectROIA = new TPOINT[16]; r.pDirectROIB = new TPOINT[16]; r.PedMaxRect = new TPOINT[16]; r.PedMinRect = new TPOINT[16];
                return r;
            }

            /// <summary>
            /// Values are read in x, y pairs; an odd last value is ignored, and more pairs than the
            /// array holds throw.
            /// </summary>
            public static void Points(TPOINT[] into, out ushort count, params short[] xy)
            {
                for (int i = 0; i < xy.Length / 2; i++)
                {
                    into[i].x = xy[2 * i];
                    into[i].y = xy[2 * i + 1];
                }
                count = (ushort)(xy.Length / 2);
            }

            public int Set(RULE rule, int lNew)
            {
                // false: nothing in the buffer is freed before it is written.
                Marshal.StructureToPtr(rule, RuleBuffer, false);
                int code = Control.SetRule((int)RuleBuffer, lNew);
                Pump();
                return code;
            }

            public RULE ReadBack()
            {
                RULE back = new RULE();
                // This overload fills an existing object, so RULE has to be a class.
                Marshal.PtrToStructure(Back, back);
                return back;
            }

            /// <summary>One plain-colour frame, YUV 4:2:0 planar.</summary>
            public int Frame(byte y, byte u, byte v)
            {
                byte[] yuv = new byte[FrameSize];
                for (int i = 0; i < FrameSize; i++)
                {
                    // Y fills the first 101376 bytes, U the next 25344 up to 126720, and V the
                    // rest.
                    yuv[i] = i < W * H ? y : i < W * H * 5 / 4 ? u : v;
                }
                Marshal.Copy(yuv, 0, FrameBuffer, FrameSize);
                int code = Control.RenderYUV((int)FrameBuffer, FrameSize, W, H);
                Pump();
                return code;
            }

            public System.Windows.Forms.Control Find(string name)
            {
                return Control.Controls.Find(name, true)[0];
            }

            public System.Windows.Forms.Control Video
            {
                // The picture box inside the video panel is where frames are shown and mouse
                // events go.
                get { return Find("uc_VideoPanel1").Controls.Find("pictureBox1", true)[0]; }
            }

            public void Click(string name)
            {
                // OnClick is protected, so reflection raises Click without a real mouse.
                typeof(System.Windows.Forms.Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Find(name), new object[] { EventArgs.Empty });
            }

            public void Tool(string toolbar, string tag)
            {
                ToolBar bar = (ToolBar)Find(toolbar);
                foreach (ToolBarButton button in bar.Buttons)
                {
                    if ((string)button.Tag == tag)
                    {
                        // Every button whose tag matches is clicked, in toolbar order.
                        typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(bar, new object[] { new ToolBarButtonClickEventArgs(button) });
                    }
                }
            }

            private Point Client(int x, int y)
            {
                Size size = Video.ClientSize;
                // Frame pixel to client pixel, with integer truncation.
                return new Point(x * size.Width / W, y * size.Height / H);
            }

            /// <summary>The frame pixel the control makes of a mouse event at frame pixel (x, y).</summary>
            public Point Seen(int x, int y)
            {
                Point c = Client(x, y);
                Size size = Video.ClientSize;
                // Back to frame pixels the way the control does it; with a client width of 500, x
                // = 40 gives 56 and then 39, not 40.
                return new Point((int)(c.X * ((float)W / size.Width)), (int)(c.Y * ((float)H / size.Height)));
            }

            public void Mouse(string what, MouseButtons button, int x, int y)
            {
                Point c = Client(x, y);
                typeof(System.Windows.Forms.Control).GetMethod(what, BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Video, new object[] { new MouseEventArgs(button, 1, c.X, c.Y, 0) });
                Pump();
            }

            public void Vertex(int x, int y)
            {
                // A move, press and release at one point make one click.
                Mouse("OnMouseMove", MouseButtons.None, x, y);
                Mouse("OnMouseDown", MouseButtons.Left, x, y);
                Mouse("OnMouseUp", MouseButtons.Left, x, y);
            }

            public void Drag(int x1, int y1, int x2, int y2)
            {
                Mouse("OnMouseDown", MouseButtons.Left, x1, y1);
                // The midpoint move makes the drag pass through an intermediate position before
                // its end.
                Mouse("OnMouseMove", MouseButtons.Left, (x1 + x2) / 2, (y1 + y2) / 2);
                Mouse("OnMouseMove", MouseButtons.Left, x2, y2);
                Mouse("OnMouseUp", MouseButtons.Left, x2, y2);
            }

            /// <summary>Runs an action that shows message boxes; answers each and returns how many.</summary>
            public int Answering(Action action)
            {
                int answered = 0;
                // A Windows Forms timer ticks on the UI thread, so it still runs inside a modal
                // message box's loop.
                Timer answer = new Timer { Interval = 50 };
                answer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open != form)
                        {
                            answered++;
                            open.Close();
                            // One form per tick; closing it changes OpenForms, so the loop stops
                            // there.
                            return;
                        }
                    }
                };
                answer.Start();
                action();
                answer.Stop();
                return answered;
            }

            private static void Pump()
            {
                // Three passes let messages posted by the last step run too.
                for (int i = 0; i < 3; i++)
                {
                    Application.DoEvents();
                }
            }

            public void Dispose()
            {
                // The form goes before the buffers are unmapped, because the control holds their
                // addresses.
                form.Close();
                form.Dispose();
                munmap(RuleBuffer, (UIntPtr)Marshal.SizeOf(typeof(RULE)));
                munmap(Back, (UIntPtr)Marshal.SizeOf(typeof(RULE)));
                munmap(FrameBuffer, (UIntPtr)FrameSize);
            }
        }
    }
}
