using System;
using System.IO;
using System.Windows.Forms;
using SuperMap.Mapping;
using SuperMapControl;

namespace Example
{
    /// <summary>
    /// control: hosts the map control with its toolbar and overview (010) in a form, as a host
    /// would: opens the file workspace it is pointed at (the second argument, else an empty
    /// example.smwu it makes), presses each toolbar button, clicks and drags on the overview, and
    /// prints what the main map reports after each step. Message boxes are printed and closed.
    /// </summary>
    public static class ControlExample
    {
        public static int Run(string[] args)
        {
            string file = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "example.smwu");
            if (!File.Exists(file)) File.WriteAllText(file, "");
            SuperMapControlControl control;
            try
            {
                control = new SuperMapControlControl();
            }
            catch (Exception e)
            {
                Console.WriteLine("new SuperMapControlControl(): " + e.GetType().Name + ": " + e.Message);
                return 1;
            }
            Form form = new Form { ClientSize = control.Size, Text = "control" };
            form.Controls.Add(control);
            form.Shown += delegate
            {
                Answering(form, () => control.mapControl1_OpenLocalMap(file));
                Print("open " + file, control);
                foreach (ToolStripButton button in new[] { control.toolStripButton_Select, control.toolStripButton_Pan,
                    control.toolStripButton_ZoomIn, control.toolStripButton_ZoomOut, control.toolStripButton_EnterView })
                {
                    button.PerformClick();
                    Print(button.Text, control);
                }
                SuperMap.UI.MapControl overview = control.mapControl_eagleEye;
                overview.DoMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 100, 50, 0));
                overview.DoMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 100, 50, 0));
                Print("overview click at (100, 50)", control);
                overview.DoMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 100, 50, 0));
                overview.DoMouseMove(new MouseEventArgs(MouseButtons.Left, 0, 140, 70, 0));
                overview.DoMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 140, 70, 0));
                Print("overview drag to (140, 70)", control);
                form.Close();
            };
            Application.Run(form);
            return 0;
        }

        private static void Print(string step, SuperMapControlControl control)
        {
            Map map = control.mapControl1.Map;
            Console.WriteLine(step + ": action " + control.mapControl1.Action + ", layers " + map.Layers.Count + ", centre " + map.Center
                + ", scale " + map.Scale + ", view " + map.ViewBounds + ", overview rectangle " + control.m_engleRectangle);
        }

        /// <summary>Runs the step, printing and closing each message box it shows.</summary>
        private static void Answering(Form form, System.Action step)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open == form) continue;
                    Console.WriteLine("message box closed: " + open.GetType().Name);
                    open.Close();
                    return;
                }
            };
            timer.Start();
            step();
            timer.Stop();
        }
    }
}
