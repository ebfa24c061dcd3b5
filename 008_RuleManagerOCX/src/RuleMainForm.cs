/*
 * Provides a COM-visible WinForms control for drawing and tuning video-analytics alarm rules over
 * live video frames. A host calls Init to load language strings, streams frames into RenderYUV,
 * passes a native rule structure to SetRule, and later reads the edited rule back with GetRule or
 * asks IsModified whether anything changed. SetRule copies the native block into a working rule
 * and a separate baseline, and ShowTools then shows the tool labels and the property panel that
 * match the rule's event type. Label clicks and tool-panel buttons set which shape the video panel
 * draws next. GetRule rebuilds the rule from the drawn shapes and property panels, validates it
 * with InspectRule and writes it back. Crowd-density rules add a single-frame capture and a native
 * density run, and the results are stored in the rule.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Microsoft.Win32;
using System.Reflection;
namespace RuleManagerOCX
{
	/// <summary>
	/// ProgId and Guid identify the class to COM hosts. ClassInterfaceType.None means no automatic
	/// class interface is generated, so clients reach the control through the interfaces it
	/// implements. ComSourceInterfaces lists ISetRuleInterface as the source interface COM clients
	/// may sink.
	/// </summary>
	[System.Runtime.InteropServices.ProgId("RuleManagerLib.RuleMainForm")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.Guid("11E222AE-3374-48e8-B107-2795F8DEA382")] 
	[System.Runtime.InteropServices.ComSourceInterfaces(typeof(ISetRuleInterface))]
	
	public class RuleMainForm : UserControl, ISetRuleInterface
	{
		#region 私有变量
		/// <summary>
		/// Container passed to the image list in InitializeComponent, so disposing it in Dispose
		/// also releases imageList1.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Splitter splitter1;
		private Panel panel1;
		private Panel panel3;
		private Panel panel2;
		private Splitter splitter3;
		private Splitter splitter2;
		private ImageList imageList1;
		/// <summary>
		/// Holds the shapes the user draws. GetRule, IsModified and the density run all rebuild
		/// rule geometry from this panel rather than from the stored rule.
		/// </summary>
		private uc_VideoPanel uc_VideoPanel1;
		private Panel pnlTopRightTools;
		private uc_ForecastROIToolsPanel uc_ForecastROIToolsPanel1;
		private uc_TripLineToolsPanel uc_TripLineToolsPanel1;
		private uc_MaxMinToolsPanel uc_MaxMinToolsPanel1;
		private uc_ROIToolsPanel uc_ROIToolsPanel1;
		private Label lblROI;
		private Label lblROI2;
		private Label lblMaxMin;
		private Label lblSatellite;
		private Label lblIgnore;
		/// <summary>
		/// Hidden by default. It shows the still frame captured for crowd density and the level and
		/// head-count labels filled by SetCrowdBtnClick and ShowTools.
		/// </summary>
		private uc_CrowdImagePanel uc_CrowdImagePanel1;
		/// <summary>
		/// Current property editor hosted in panel2. Its runtime type must match
		/// brilator_Rule.EventType, because GetRule, GetBrilator_Rule and SetCrowdBtnClick cast it
		/// with "as" and would dereference null on a mismatch.
		/// </summary>
		private uc_AlarmProperties alarmPropertiesPanel;
        public string device;
        public bool IsSave;

		#endregion
		/// <summary>
		/// Counts RenderYUV calls that returned 0. The live path redraws only when this count is a
		/// multiple of three.
		/// </summary>
		private int nFrameCount = 0;
		/// <summary>
		/// True while RenderYUV refreshes the live video panel. False puts RenderYUV into capture
		/// mode for exactly one call, after which that call sets it back to true.
		/// </summary>
		private bool tempImage = true;
		/// <summary>
		/// Capture request. The next RenderYUV call in capture mode clears it and sends that frame
		/// to the crowd panel, and btn_Parmer_Click polls it to know when the frame has arrived.
		/// </summary>
		private bool tempnextImage = false;
		/// <summary>
		/// Records that a density run was attempted since the last SetRule, or since the last
		/// successful crowd-density GetRule. GetRule and Save and Close both test it.
		/// </summary>
		private bool setbtn = false;
		/// <summary>
		/// Native density handle. It is non-zero only inside SetCrowdBtnClick, between CD_Init and
		/// CD_Uninit.
		/// </summary>
		private IntPtr pInHandle = IntPtr.Zero;
		/// <summary>
		/// Results of the last density run. GetRule and GetBrilator_Rule copy them into a
		/// crowd-density rule.
		/// </summary>
		private ushort nDensityValue;
		/// <summary>
		/// The starting value 5 lies outside the 0 to 4 range that SetCrowdDensityLevelParam names,
		/// so an unset level shows as InvalidParameter.
		/// </summary>
		private ushort nDensityLevel = 5;
		private ushort nHumanNumber;
		/// <summary>
		/// Cleared by MainForm_FormClosing. No other member here reads it.
		/// </summary>
		public bool IsOpen = false;
		/// <summary>
		/// Working rule. RulePtrToStructure creates it, ShowTools draws it, and GetRule, IsModified
		/// and btn_Parmer_Click replace it with whatever the video panel currently holds.
		/// </summary>
		private BRILATOR_RULE brilator_Rule;
		/// <summary>
		/// Baseline read from the same native block as brilator_Rule. IsModified compares against
		/// it and nothing else writes to it.
		/// </summary>
		private BRILATOR_RULE IsModified_Rule;
		#region 构造函数
		/// <summary>
		/// The crowd panel's buttons are wired here, before any host call. The four tool panels are
		/// wired later, in RuleMainForm_Load.
		/// </summary>
		public RuleMainForm()
		{
			InitializeComponent();
            uc_CrowdImagePanel1.btn_Next_Frame.Click += new EventHandler(btn_Next_Frame_Click);
            uc_CrowdImagePanel1.btn_SaveAndClose.Click += new EventHandler(btn_SaveAndClose_Click);
            uc_CrowdImagePanel1.btn_SetCrowd.Click += new EventHandler(btn_SetCrowd_Click);

		}
		#endregion
		/// <summary>
		/// Sets the fixed tool-label captions from the current language tables. It runs from Load
		/// and again from Init after the language changes. ShowTools later overrides lblROI for
		/// route rules.
		/// </summary>
		private void initLanguage()
		{
			lblROI.Text = BrilatorStrings.ToolBarTitles.ROI;
			lblROI2.Text = BrilatorStrings.ToolBarTitles.ROIB;
			lblMaxMin.Text = BrilatorStrings.ToolBarTitles.HumanSize;
			lblSatellite.Text = BrilatorStrings.ToolBarTitles.Satellite;
			lblIgnore.Text = BrilatorStrings.ToolBarTitles.IgnoreZone;
            uc_CrowdImagePanel1.initLanguage();
		}
		#region 释放资源
		/// <summary>
		/// Standard designer disposal. Child controls are disposed by the base class, and
		/// components covers the non-control image list.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region 组件设计器生成的代码
		/// <summary>
		/// Layout: panel3 fills the left area and stacks the video panel with the hidden crowd
		/// panel, panel1 is the 186-wide right column holding the hidden tool labels and the
		/// tool-panel host, and panel2 is the 211-high bottom strip for property panels. WinForms
		/// docks the last added control first, so panel2 takes the full bottom width, panel1 takes
		/// the right of what remains, and panel3 fills the rest.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleMainForm));
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlTopRightTools = new System.Windows.Forms.Panel();
            this.lblROI = new System.Windows.Forms.Label();
            this.lblROI2 = new System.Windows.Forms.Label();
            this.lblMaxMin = new System.Windows.Forms.Label();
            this.lblSatellite = new System.Windows.Forms.Label();
            this.lblIgnore = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.uc_CrowdImagePanel1 = new uc_CrowdImagePanel();
            this.uc_VideoPanel1 = new uc_VideoPanel();
            this.uc_ForecastROIToolsPanel1 = new uc_ForecastROIToolsPanel();
            this.uc_TripLineToolsPanel1 = new uc_TripLineToolsPanel();
            this.uc_MaxMinToolsPanel1 = new uc_MaxMinToolsPanel();
            this.uc_ROIToolsPanel1 = new uc_ROIToolsPanel();
            this.panel1.SuspendLayout();
            this.pnlTopRightTools.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(160)))), ((int)(((byte)(240)))));
            this.splitter1.Cursor = System.Windows.Forms.Cursors.PanSouth;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 407);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(186, 5);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            this.splitter1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitter1_MouseMove);
            this.splitter1.Click += new System.EventHandler(this.splitter1_Click);

            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
            this.panel1.Controls.Add(this.pnlTopRightTools);
            this.panel1.Controls.Add(this.lblROI);
            this.panel1.Controls.Add(this.lblROI2);
            this.panel1.Controls.Add(this.lblMaxMin);
            this.panel1.Controls.Add(this.lblSatellite);
            this.panel1.Controls.Add(this.lblIgnore);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(504, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(186, 412);
            this.panel1.TabIndex = 0;
            // 
            // pnlTopRightTools
            // 
            this.pnlTopRightTools.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(217)))), ((int)(((byte)(231)))));
            this.pnlTopRightTools.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTopRightTools.BackgroundImage")));
            this.pnlTopRightTools.Controls.Add(this.uc_ForecastROIToolsPanel1);
            this.pnlTopRightTools.Controls.Add(this.uc_TripLineToolsPanel1);
            this.pnlTopRightTools.Controls.Add(this.uc_MaxMinToolsPanel1);
            this.pnlTopRightTools.Controls.Add(this.uc_ROIToolsPanel1);
            this.pnlTopRightTools.Location = new System.Drawing.Point(45, 55);
            this.pnlTopRightTools.Name = "pnlTopRightTools";
            this.pnlTopRightTools.Size = new System.Drawing.Size(103, 210);
            this.pnlTopRightTools.TabIndex = 64;
            this.pnlTopRightTools.Visible = false;
            // 
            // lblROI
            // 
            this.lblROI.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblROI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblROI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblROI.ForeColor = System.Drawing.Color.Black;
            this.lblROI.Location = new System.Drawing.Point(45, 25);
            this.lblROI.Name = "lblROI";
            this.lblROI.Size = new System.Drawing.Size(103, 30);
            this.lblROI.TabIndex = 59;
            this.lblROI.Text = "报警区域";
            this.lblROI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblROI.Visible = false;
            this.lblROI.Click += new System.EventHandler(this.lblROI_Click);
            // 
            // lblROI2
            // 
            this.lblROI2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblROI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblROI2.ForeColor = System.Drawing.Color.Black;
            this.lblROI2.Location = new System.Drawing.Point(45, 65);
            this.lblROI2.Name = "lblROI2";
            this.lblROI2.Size = new System.Drawing.Size(103, 30);
            this.lblROI2.TabIndex = 62;
            this.lblROI2.Text = "ROI B";
            this.lblROI2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblROI2.Visible = false;
            this.lblROI2.Click += new System.EventHandler(this.lblROI2_Click);
            // 
            // lblMaxMin
            // 
            this.lblMaxMin.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblMaxMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblMaxMin.ForeColor = System.Drawing.Color.Black;
            this.lblMaxMin.Location = new System.Drawing.Point(45, 105);
            this.lblMaxMin.Name = "lblMaxMin";
            this.lblMaxMin.Size = new System.Drawing.Size(103, 30);
            this.lblMaxMin.TabIndex = 63;
            this.lblMaxMin.Text = "物体大小";
            this.lblMaxMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMaxMin.Visible = false;
            this.lblMaxMin.Click += new System.EventHandler(this.lblMaxMin_Click);
            // 
            // lblSatellite
            // 
            this.lblSatellite.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblSatellite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblSatellite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblSatellite.ForeColor = System.Drawing.Color.Black;
            this.lblSatellite.Location = new System.Drawing.Point(45, 185);
            this.lblSatellite.Name = "lblSatellite";
            this.lblSatellite.Size = new System.Drawing.Size(103, 30);
            this.lblSatellite.TabIndex = 61;
            this.lblSatellite.Text = "绊线设定";
            this.lblSatellite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSatellite.Visible = false;
            this.lblSatellite.Click += new System.EventHandler(this.lblSatellite_Click);
            // 
            // lblIgnore
            // 
            this.lblIgnore.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblIgnore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblIgnore.ForeColor = System.Drawing.Color.Black;
            this.lblIgnore.Location = new System.Drawing.Point(45, 145);
            this.lblIgnore.Name = "lblIgnore";
            this.lblIgnore.Size = new System.Drawing.Size(103, 30);
            this.lblIgnore.TabIndex = 60;
            this.lblIgnore.Text = "预警区域";
            this.lblIgnore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIgnore.Visible = false;
            this.lblIgnore.Click += new System.EventHandler(this.lblIgnore_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.uc_CrowdImagePanel1);
            this.panel3.Controls.Add(this.uc_VideoPanel1);
            this.panel3.Controls.Add(this.splitter2);
            this.panel3.Controls.Add(this.splitter3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(504, 412);
            this.panel3.TabIndex = 3;
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(160)))), ((int)(((byte)(240)))));
            this.splitter2.Cursor = System.Windows.Forms.Cursors.PanEast;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.Location = new System.Drawing.Point(499, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(5, 407);
            this.splitter2.TabIndex = 8;
            this.splitter2.TabStop = false;
            this.splitter2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitter2_MouseMove);
            this.splitter2.Click += new System.EventHandler(this.splitter2_Click);
            // 
            // splitter3
            // 
            this.splitter3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(160)))), ((int)(((byte)(240)))));
            this.splitter3.Cursor = System.Windows.Forms.Cursors.PanSouth;
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter3.Location = new System.Drawing.Point(0, 407);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(504, 5);
            this.splitter3.TabIndex = 0;
            this.splitter3.TabStop = false;
            this.splitter3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitter3_MouseMove);
            this.splitter3.Click += new System.EventHandler(this.splitter3_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "camera.ico");
            this.imageList1.Images.SetKeyName(1, "new.ico");
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 412);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(690, 211);
            this.panel2.TabIndex = 1;
            // 
            // uc_CrowdImagePanel1
            // 
            this.uc_CrowdImagePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_CrowdImagePanel1.Location = new System.Drawing.Point(0, 0);
            this.uc_CrowdImagePanel1.Name = "uc_CrowdImagePanel1";
            this.uc_CrowdImagePanel1.Size = new System.Drawing.Size(499, 407);
            this.uc_CrowdImagePanel1.TabIndex = 9;
            this.uc_CrowdImagePanel1.Visible = false;
            // 
            // uc_VideoPanel1
            // 
            this.uc_VideoPanel1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.uc_VideoPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.uc_VideoPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_VideoPanel1.Location = new System.Drawing.Point(0, 0);
            this.uc_VideoPanel1.Name = "uc_VideoPanel1";
            this.uc_VideoPanel1.Size = new System.Drawing.Size(499, 407);
            this.uc_VideoPanel1.TabIndex = 7;
            // 
            // uc_ForecastROIToolsPanel1
            // 
            this.uc_ForecastROIToolsPanel1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.uc_ForecastROIToolsPanel1.Location = new System.Drawing.Point(0, 0);
            this.uc_ForecastROIToolsPanel1.Name = "uc_ForecastROIToolsPanel1";
            this.uc_ForecastROIToolsPanel1.Size = new System.Drawing.Size(103, 210);
            this.uc_ForecastROIToolsPanel1.TabIndex = 3;
            this.uc_ForecastROIToolsPanel1.Visible = false;
            // 
            // uc_TripLineToolsPanel1
            // 
            this.uc_TripLineToolsPanel1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.uc_TripLineToolsPanel1.Location = new System.Drawing.Point(0, 0);
            this.uc_TripLineToolsPanel1.Name = "uc_TripLineToolsPanel1";
            this.uc_TripLineToolsPanel1.Size = new System.Drawing.Size(103, 210);
            this.uc_TripLineToolsPanel1.TabIndex = 2;
            this.uc_TripLineToolsPanel1.Visible = false;
            // 
            // uc_MaxMinToolsPanel1
            // 
            this.uc_MaxMinToolsPanel1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.uc_MaxMinToolsPanel1.Location = new System.Drawing.Point(0, 0);
            this.uc_MaxMinToolsPanel1.Name = "uc_MaxMinToolsPanel1";
            this.uc_MaxMinToolsPanel1.Size = new System.Drawing.Size(103, 210);
            this.uc_MaxMinToolsPanel1.TabIndex = 1;
            this.uc_MaxMinToolsPanel1.Visible = false;
            // 
            // uc_ROIToolsPanel1
            // 
            this.uc_ROIToolsPanel1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.uc_ROIToolsPanel1.Location = new System.Drawing.Point(0, 0);
            this.uc_ROIToolsPanel1.Name = "uc_ROIToolsPanel1";
            this.uc_ROIToolsPanel1.Size = new System.Drawing.Size(103, 210);
            this.uc_ROIToolsPanel1.TabIndex = 0;
            this.uc_ROIToolsPanel1.Visible = false;
            // 
            // RuleMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.Name = "RuleMainForm";
            this.Size = new System.Drawing.Size(690, 623);
            this.Load += new System.EventHandler(this.RuleMainForm_Load);
            this.panel1.ResumeLayout(false);
            this.pnlTopRightTools.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#region 插件注册与注销
		//插件注册
		[System.Runtime.InteropServices.ComRegisterFunction()]
		public static void RegisterClass(string i_Key)
		{
			// Strip off HKEY_CLASSES_ROOT and save it.
			StringBuilder sKey = new StringBuilder(i_Key);
			// COM registration passes the full registry path. Stripping the HKEY_CLASSES_ROOT\
			// prefix leaves a path that can be opened relative to Registry.ClassesRoot.
			sKey.Replace(@"HKEY_CLASSES_ROOT\", "");

			// Open the key and add a Control subkey.
			RegistryKey rk = Registry.ClassesRoot.OpenSubKey(sKey.ToString(), true);
			// A Control subkey under the class key is the standard marker that lets ActiveX
			// containers list the class as a control.
			RegistryKey ctrl = rk.CreateSubKey("Control");
			ctrl.Close();

			// Next open up InprocServer32.
			RegistryKey inprocServer32 = rk.OpenSubKey("InprocServer32", true);


			// And change the CodeBase entry.
			inprocServer32.SetValue("CodeBase", Assembly.GetExecutingAssembly().CodeBase);

			inprocServer32.Close();

			rk.Close();
		}	
		//插件注销
		[System.Runtime.InteropServices.ComUnregisterFunction()]
		public static void UnregisterClass(string i_Key)
		{
			// Strip off HKEY_CLASSES_ROOT and save it.
			StringBuilder sKey = new StringBuilder(i_Key);
			// Same path stripping as RegisterClass, so unregistration opens the key that
			// registration wrote.
			sKey.Replace(@"HKEY_CLASSES_ROOT\", "");

			// Open the key and remove the Control subkey.
			RegistryKey rk = Registry.ClassesRoot.OpenSubKey(sKey.ToString(), true);
			// Passing false makes DeleteSubKey silent when the Control key is already absent, so
			// unregistering twice does not throw.
			rk.DeleteSubKey("Control", false);

			// Next open up InprocServer32.
			RegistryKey inprocServer32 = rk.OpenSubKey("InprocServer32", true);

			// And delete the CodeBase key.
			inprocServer32.DeleteSubKey("CodeBase", false);
			rk.Close();
		}
		#endregion	
		#region 读取配置文件
		private void CreateTreeRuleList(BRILATOR_RULE[] BrilatorRule, string[] FileNameList)
		{

		}
		#endregion
		#region 分隔条函数
		/// <summary>
		/// splitter1 (bottom of the right column) and splitter3 (bottom of the video area) both
		/// toggle the bottom properties strip panel2, so either bar hides or shows it.
		/// </summary>
		private void splitter1_Click(object sender, EventArgs e)
		{
			if (panel2.Visible == false)
			{
				panel2.Visible = true;
			}
			else
			{
				panel2.Visible = false;
			}
		}

		/// <summary>
		/// Toggles the right tool column. The cursor arrow is set to point in the direction the
		/// next click will move the edge.
		/// </summary>
		private void splitter2_Click(object sender, EventArgs e)
		{		
			if (panel1.Visible == false)
			{
				panel1.Visible = true;
                splitter2.Cursor = System.Windows.Forms.Cursors.PanWest;
			}
			else
			{
				panel1.Visible = false;
                splitter2.Cursor = System.Windows.Forms.Cursors.PanEast;
			}
		}

		/// <summary>
		/// Keeps the splitter2 cursor in step with panel1's visibility when the mouse moves over
		/// the bar, since the designer sets only the starting cursor.
		/// </summary>
		private void splitter2_MouseMove(object sender, MouseEventArgs e)
		{
            if (panel1.Visible == false)
            {
                splitter2.Cursor = System.Windows.Forms.Cursors.PanWest;
            }
            else
            {
                splitter2.Cursor = System.Windows.Forms.Cursors.PanEast;
            }
		}

		private void splitter3_Click(object sender, EventArgs e)
		{
			if (panel2.Visible == false)
			{
				panel2.Visible = true;
			}
			else
			{
				panel2.Visible = false;
			}
		}

		/// <summary>
		/// Both bottom splitters control panel2, so their cursors are updated together: north when
		/// the strip is hidden and the next click will open it upward.
		/// </summary>
		private void splitter3_MouseMove(object sender, MouseEventArgs e)
		{
			if (panel2.Visible == false)
			{
				splitter3.Cursor = System.Windows.Forms.Cursors.PanNorth;
				splitter1.Cursor = System.Windows.Forms.Cursors.PanNorth;
			}
			else
			{
				splitter3.Cursor = System.Windows.Forms.Cursors.PanSouth;
				splitter1.Cursor = System.Windows.Forms.Cursors.PanSouth;

			}
		}

		/// <summary>
		/// Mirrors splitter3_MouseMove so both bars show the same arrow whichever one the pointer
		/// is over.
		/// </summary>
		private void splitter1_MouseMove(object sender, MouseEventArgs e)
		{
			if (panel2.Visible == false)
			{
				splitter3.Cursor = System.Windows.Forms.Cursors.PanNorth;
				splitter1.Cursor = System.Windows.Forms.Cursors.PanNorth;
			}
			else
			{
				splitter3.Cursor = System.Windows.Forms.Cursors.PanSouth;
				splitter1.Cursor = System.Windows.Forms.Cursors.PanSouth;

			}
		}
		#endregion

        /// <summary>
        /// Draws the bitmap scaled into a new 352 by 288, 24-bit RGB bitmap and replaces the
        /// caller's reference with it. If anything throws, the reference keeps its original bitmap
        /// and no error is reported.
        /// </summary>
        public static void FCIF480TCIF(ref System.Drawing.Bitmap source_bmp)
        {
            try
            {
                int scale_width = 352;
                int scale_height = 288;
                System.Drawing.Bitmap myBitmap = new System.Drawing.Bitmap(scale_width, scale_height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(myBitmap);
                g.DrawImage(source_bmp, new System.Drawing.Rectangle(0, 0, myBitmap.Width, myBitmap.Height), new System.Drawing.Rectangle(0, 0, source_bmp.Width, source_bmp.Height), System.Drawing.GraphicsUnit.Pixel);
                g.Dispose();
                source_bmp = myBitmap;
            }
            catch (System.Exception)
            {
            }
        }

        #region 获取图像
		/// <summary>
		/// RenderYUV passes every live frame through here to the video panel. RenderYUV disposes
		/// the bitmap right after this returns.
		/// </summary>
		public void GetBMP(ref System.Drawing.Bitmap bp)
		{
			
			uc_VideoPanel1.GetBmp(ref bp);
		}

		/// <summary>
		/// Receives the one frame captured in capture mode and makes it the crowd panel's
		/// background. SetCrowdBtnClick later reads the crowd panel's picture box image, not this
		/// bitmap.
		/// </summary>
		public void GetImage(Bitmap bp)
		{
			uc_CrowdImagePanel1.SetBackgroundImage(bp);
        }
        #endregion		

        #region 人群密度按钮处理

        /// <summary>
        /// Puts RenderYUV in capture mode, so its next call sends one frame to the crowd panel.
        /// </summary>
        private void btn_Next_Frame_Click(object sender, EventArgs e)
        {
            // Setting tempImage false first stops the live path, so the next RenderYUV call takes
            // the capture branch whatever nFrameCount is.
            tempImage = false;
            tempnextImage = true;
        }

        /// <summary>
        /// Resuming live refresh is allowed only after a density run has been attempted. Otherwise
        /// the user is told to obtain the parameters first, and capture mode stays in force until
        /// RenderYUV ends it.
        /// </summary>
        private void btn_SaveAndClose_Click(object sender, EventArgs e)
        {
            if (setbtn == true)
            {
                tempImage = true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(BrilatorStrings.ErrorMessages.PleaseObtainTheParametersAndThenClose);
            }
        }

        /// <summary>
        /// setbtn is set after the run whatever outcome the message box reported, so later checks
        /// only know that an attempt was made.
        /// </summary>
        private void btn_SetCrowd_Click(object sender, EventArgs e)
        {
            SetCrowdBtnClick();
            setbtn = true;
        }

		//设置人群密度
		unsafe private void SetCrowdBtnClick()
		{
            // Runs one native density detection on the crowd panel's still image with the rule
            // currently drawn, stores the level, value and head count, and reports success when
            // the level is below 5. Without an image in the picture box, only the reobtain message
            // is shown and the stored results are left untouched.
            if (uc_CrowdImagePanel1.pictureBox1.Image != null)
            {
                // Works on a copy so that the graying and pixel locking below do not touch the
                // image the picture box is showing.
                Bitmap bitmap = new Bitmap(uc_CrowdImagePanel1.pictureBox1.Image);
                if (bitmap != null)
                {
                    // The handle is sized to this image. It is created fresh for each run and
                    // released before the method returns.
                    pInHandle = HWHD.CrowdDensityHWHD.CD_Init(bitmap.Width, bitmap.Height, pInHandle);
                    // Results are reset before detection. If CD_Init returns zero or the detection
                    // call fails, the level stays at 5 and the message below asks for a retry.
                    nDensityValue = 0;
                    nDensityLevel = 5;
                    nHumanNumber = 0;
                    if (pInHandle != IntPtr.Zero)
                    {
                        HWDefinitions.RULE newrule = new HWDefinitions.RULE();
                        newrule = uc_VideoPanel1.GetVideoRule(HWDefinitions._EVENT_TYPE.CROWD_DENSITY);
                        // The rule given to the native code combines the drawn geometry with the
                        // current crowd property values. If alarmPropertiesPanel is not a
                        // CrowdDensityProperties, the casts give null and these lines throw.
                        newrule.AlgorithmParam = this.alarmPropertiesPanel.GetAlgorithmParam();
                        newrule.nSetHumanNumber = (this.alarmPropertiesPanel as CrowdDensityProperties).GetNowCrowdNum();
                        newrule.nCrowdAlertThld = (this.alarmPropertiesPanel as CrowdDensityProperties).GetAlarmParam();
                        newrule.nSetDensityLevel = (this.alarmPropertiesPanel as CrowdDensityProperties).GetHopeParam();
                        // The buffer is sized to the marshaled RULE layout and pinned by the fixed
                        // block, so its address stays valid for both native calls and the read
                        // back below.
                        int size = System.Runtime.InteropServices.Marshal.SizeOf(new HWDefinitions.RULE());
                        byte[] ptr2 = new byte[size];
                        // Applied to the copy before its pixels are locked, so the native
                        // detection sees the processed pixels.
                        BmpAdjuster.Gray(ref bitmap);
                        fixed (byte* p = ptr2)
                        {
                            IntPtr StructToIntP = new IntPtr(p);
                            // Passing false tells StructureToPtr there is no earlier structure in
                            // the fresh buffer to free.
                            System.Runtime.InteropServices.Marshal.StructureToPtr(newrule, StructToIntP, false);
                            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height);
                            // Locks with the bitmap's own pixel format. Scan0 is valid only until
                            // UnlockBits, so the detection call must finish before the unlock.
                            System.Drawing.Imaging.BitmapData dstData = bitmap.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, bitmap.PixelFormat);
                            IntPtr im_in = dstData.Scan0;
                            // The detection reads the rule buffer and the pixels and writes its
                            // results back into the same rule buffer, which is read only when it
                            // returns 0.
                            int j = HWHD.CrowdDensityHWHD.CD_DensityDectionOnce(pInHandle, StructToIntP, im_in);
                            bitmap.UnlockBits(dstData);
                            dstData = null;
                            HWDefinitions.RULE intPtrToStructure = new HWDefinitions.RULE();
                            // PtrToStructure below fills this existing object, and the point
                            // arrays are set on it first with 16 entries each.
                            intPtrToStructure.pPolygonInfo = new HWDefinitions.RULE.TPOINT[16];
                            intPtrToStructure.pEarlyWarningInfo = new HWDefinitions.RULE.TPOINT[16];
                            intPtrToStructure.pTripwireInfo = new HWDefinitions.RULE.TPOINT[16];
                            intPtrToStructure.pDirectROIA = new HWDefinitions.RULE.TPOINT[16];
                            intPtrToStructure.pDirectROIB = new HWDefinitions.RULE.TPOINT[16];
                            if (j == 0)
                            {
                                // Reads while the buffer is still pinned. Leaving the fixed block
                                // first would let the garbage collector move the array.
                                System.Runtime.InteropServices.Marshal.PtrToStructure(StructToIntP, intPtrToStructure);
                                nDensityValue = intPtrToStructure.nDensityValue;
                                nDensityLevel = intPtrToStructure.nDensityLevel;
                                nHumanNumber = intPtrToStructure.nHumanNumber;
                                uc_CrowdImagePanel1.lbl_nDensityLevel.Text = this.SetCrowdDensityLevelParam(nDensityLevel);
                                uc_CrowdImagePanel1.lbl_nHumanNumber.Text = nHumanNumber.ToString();
                            }
                        }
                        // Releasing here and zeroing the field keeps the handle from outliving one
                        // button press. The next run calls CD_Init again.
                        HWHD.CrowdDensityHWHD.CD_Uninit(pInHandle);
                        pInHandle = IntPtr.Zero;
                    }
                    // Worked example: a detection that reports level 2 sets the label to
                    // LevelNormal and shows the success message. A failed run keeps the reset
                    // level 5 and shows the reobtain message.
                    if (nDensityLevel < 5)
                    {
                        System.Windows.Forms.MessageBox.Show(BrilatorStrings.CrowdDensityPropertiesString.ObtainTheParametersSuccessfully);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(BrilatorStrings.ErrorMessages.PleaseReobtainTheParameters);
                    }
                    return;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(BrilatorStrings.ErrorMessages.PleaseReobtainTheParameters);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(BrilatorStrings.ErrorMessages.PleaseReobtainTheParameters);
            }
		}
		//设置人群密度水平值
		public string SetCrowdDensityLevelParam(ushort nDensityLevel)
		{
			// Maps the density level to display text: 0 to 4 go from LevelLower up to LevelHigher,
			// and any other value, including the default 5, gives InvalidParameter.
			string param = "";
			switch(nDensityLevel)
			{
				case 0:
                    param = BrilatorStrings.CrowdDensityPropertiesString.LevelLower;
					break;
				case 1:
                    param = BrilatorStrings.CrowdDensityPropertiesString.LevelLow;
					break;
				case 2:
                    param = BrilatorStrings.CrowdDensityPropertiesString.LevelNormal;
					break;
				case 3:
                    param = BrilatorStrings.CrowdDensityPropertiesString.LevelHigh;
					break;
				case 4:
                    param = BrilatorStrings.CrowdDensityPropertiesString.LevelHigher;
					break;
				default:
                    param = BrilatorStrings.CrowdDensityPropertiesString.InvalidParameter;
					break;
			}
			return param;
        }
        #endregion

        #region 规则设定窗口关闭重置加载状态

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Marks the rule window as no longer open.
            this.IsOpen = false;
        }

       #endregion

        #region 规则绘制工具处理
        private void lblROI_Click(object sender, EventArgs e)
        {
            // Clearing the selected button first means a new label click never resumes a tool left
            // active earlier. Only the ROI tool panel is shown inside the shared host panel.
            uc_ROIToolsPanel1.ClearSelectedButton();
            uc_ROIToolsPanel1.Visible = true;
            uc_MaxMinToolsPanel1.Visible = false;
            uc_TripLineToolsPanel1.Visible = false;
            uc_ForecastROIToolsPanel1.Visible = false;
            this.pnlTopRightTools.Visible = true;
            this.UpdateToolPanelView(1);
        }
        /// <summary>
        /// 根据不同的情况更新规则绘制工具栏的位置
        /// </summary>
        /// <param name="nCase"></param>
        private void UpdateToolPanelView(int nCase)
        {
            // Restacks the right-column labels and the tool host after a label click (cases 1 to
            // 5) or after ShowTools (case 0). With the designer sizes (labels 30 high, host 210,
            // gap 10) and lblROI at y 25, case 0 without lblROI2 puts lblMaxMin at y 65 and, when
            // shown, lblSatellite at y 105. The route ROI handler decides between ROI A and ROI B
            // from where the host ends up, so those positions must stay consistent.
            Point lblROILocation = lblROI.Location;
            Point pnlLocation = new Point(lblROILocation.X, lblROI.Location.Y);
            // Whenever lblROI2 is shown, it is first placed 10 pixels below lblROI (y 65), and the
            // following labels stack under it.
            if (lblROI2.Visible == true)
            {
                lblROI2.Location = new Point(pnlLocation.X, pnlLocation.Y + lblROI.Height + 10);
                pnlLocation = lblROI2.Location;
            }
            switch(nCase)
            {
                // Resets the stack with the tool host hidden. This is used after a new rule is
                // loaded.
                case 0:
                    if (lblSatellite.Visible == true)
                    {
                        lblMaxMin.Location = new Point(pnlLocation.X, pnlLocation.Y + lblROI.Height + 10);
                        lblSatellite.Location = new Point(lblMaxMin.Location.X, lblMaxMin.Location.Y + lblMaxMin.Height + 10);
                    }
                    else
                    {
                        lblMaxMin.Location = new Point(pnlLocation.X, pnlLocation.Y + lblROI.Height + 10);
                    }
                    this.pnlTopRightTools.Visible = false;
                    break;
                case 1://点击ROI report
                    // ROI A or single ROI clicked: the host opens directly under lblROI at y 55,
                    // its top equals lblROI's bottom, and the label that follows starts 10 below
                    // the host's 210-pixel height, so lblMaxMin lands at y 275, or at y 315 behind
                    // lblROI2 for route rules.
                    if (lblROI2.Visible == false)
                    {
                        pnlTopRightTools.Location = new Point(pnlLocation.X, pnlLocation.Y + lblROI.Height);
                        lblMaxMin.Location = new Point(pnlTopRightTools.Location.X, pnlTopRightTools.Location.Y + pnlTopRightTools.Height + 10);
                    }
                    else
                    {
                        pnlTopRightTools.Location = new Point(lblROI.Location.X, lblROI.Location.Y + lblROI.Height);
                        lblROI2.Location = new Point(pnlTopRightTools.Location.X, pnlTopRightTools.Location.Y + pnlTopRightTools.Height + 10);
                        lblMaxMin.Location = new Point(lblROI2.Location.X, lblROI2.Location.Y + lblROI2.Height + 10);
                    }
                    // lblIgnore takes precedence over lblSatellite here, and only one of them is
                    // moved under lblMaxMin.
                    if (lblIgnore.Visible == true)
                    {
                        lblIgnore.Location = new Point(lblMaxMin.Location.X, lblMaxMin.Location.Y + lblMaxMin.Height + 10);
                    }
                    else if (lblSatellite.Visible == true)
                    {
                        lblSatellite.Location = new Point(lblMaxMin.Location.X, lblMaxMin.Location.Y + lblMaxMin.Height + 10);
                    }

                    break;
                case 2://点击ROI2 report
                    // ROI B clicked: pnlLocation now holds lblROI2's position (y 65), so the host
                    // opens at y 95, which equals lblROI2's bottom, and lblMaxMin goes to y 315.
                    pnlTopRightTools.Location = new Point(pnlLocation.X, pnlLocation.Y + lblROI.Height);
                    lblMaxMin.Location = new Point(pnlTopRightTools.Location.X, pnlTopRightTools.Location.Y + pnlTopRightTools.Height + 10);
                    break;
                case 3://点击物体大小report
                    // Object size clicked: lblMaxMin goes 10 below the ROI labels, and the host
                    // opens under it at y 95, or y 135 with lblROI2. The next visible label goes
                    // below the host.
                    lblMaxMin.Location = new Point(pnlLocation.X, pnlLocation.Y + lblROI.Height + 10);
                    pnlTopRightTools.Location = new Point(lblMaxMin.Location.X, lblMaxMin.Location.Y + lblMaxMin.Height);
                    if (lblIgnore.Visible == true)
                    {
                        lblIgnore.Location = new Point(pnlTopRightTools.Location.X, pnlTopRightTools.Location.Y + pnlTopRightTools.Height + 10);
                    }
                    else if (lblSatellite.Visible == true)
                    {
                        lblSatellite.Location = new Point(pnlTopRightTools.Location.X, pnlTopRightTools.Location.Y + pnlTopRightTools.Height + 10);
                    }
                    break;
                case 4://点击预警区域报表
                    // Warning zone clicked: lblMaxMin and lblIgnore stack first, and the host
                    // opens under lblIgnore.
                    lblMaxMin.Location = new Point(pnlLocation.X, pnlLocation.Y + lblROI.Height + 10);
                    lblIgnore.Location = new Point(lblMaxMin.Location.X, lblMaxMin.Location.Y + lblMaxMin.Height + 10);
                    pnlTopRightTools.Location = new Point(lblIgnore.Location.X, lblIgnore.Location.Y + lblIgnore.Height);
                    break;
                case 5:
                    // Tripwire clicked: the same as case 4 but with lblSatellite, so for a
                    // tripwire rule the host opens at y 135.
                    lblMaxMin.Location = new Point(pnlLocation.X, pnlLocation.Y + lblROI.Height + 10);
                    lblSatellite.Location = new Point(lblMaxMin.Location.X, lblMaxMin.Location.Y + lblMaxMin.Height + 10);
                    pnlTopRightTools.Location = new Point(lblSatellite.Location.X, lblSatellite.Location.Y + lblSatellite.Height);
                    break;
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }

        private void lblROI2_Click(object sender, EventArgs e)
        {
            // Shares the ROI tool panel with lblROI_Click. Only the host position from case 2
            // tells the ROI handler that ROI B is being edited.
            uc_ROIToolsPanel1.ClearSelectedButton();
            uc_ROIToolsPanel1.Visible = true;
            uc_MaxMinToolsPanel1.Visible = false;
            uc_TripLineToolsPanel1.Visible = false;
            uc_ForecastROIToolsPanel1.Visible = false;
            this.pnlTopRightTools.Visible = true;
            this.UpdateToolPanelView(2);
        }

        private void lblMaxMin_Click(object sender, EventArgs e)
        {
            // Shows only the size tools. The Max and Min buttons both draw rectangles into the
            // size fields.
            uc_ROIToolsPanel1.Visible = false;
            uc_MaxMinToolsPanel1.ClearSelectedButton();
            uc_MaxMinToolsPanel1.Visible = true;
            uc_TripLineToolsPanel1.Visible = false;
            uc_ForecastROIToolsPanel1.Visible = false;
            this.pnlTopRightTools.Visible = true;
            this.UpdateToolPanelView(3);
        }

        private void lblSatellite_Click(object sender, EventArgs e)
        {
            // Tripwire tools. The line direction drawn depends on the property panel, see
            // uc_TripLineToolsPanel1_OnTripLineToolsClick.
            uc_ROIToolsPanel1.Visible = false;
            uc_MaxMinToolsPanel1.Visible = false;
            uc_TripLineToolsPanel1.ClearSelectedButton();
            uc_TripLineToolsPanel1.Visible = true;
            uc_ForecastROIToolsPanel1.Visible = false;
            this.pnlTopRightTools.Visible = true;
            this.UpdateToolPanelView(5);
        }

        private void lblIgnore_Click(object sender, EventArgs e)
        {
            // Warning-zone tools, stacked by case 4.
            uc_ROIToolsPanel1.Visible = false;
            uc_MaxMinToolsPanel1.Visible = false;
            uc_TripLineToolsPanel1.Visible = false;
            uc_ForecastROIToolsPanel1.ClearSelectedButton();
            uc_ForecastROIToolsPanel1.Visible = true;
            this.pnlTopRightTools.Visible = true;
            this.UpdateToolPanelView(4);
        }

        private void RuleMainForm_Load(object sender, EventArgs e)
        {
            // The tool-panel events are wired here and not in the constructor, so the button
            // clicks are handled only after the control has loaded.
            this.uc_ROIToolsPanel1.OnROIToolsClick += new ToolBarButtonClickEventHandler(uc_ROIToolsPanel1_OnROIToolsClick);
            this.uc_MaxMinToolsPanel1.OnMaxMinToolsClick += new ToolBarButtonClickEventHandler(uc_MaxMinToolsPanel1_OnMaxMinToolsClick);
            this.uc_ForecastROIToolsPanel1.OnForecastROIToolsClick += new ToolBarButtonClickEventHandler(uc_ForecastROIToolsPanel1_OnForecastROIToolsClick);
            this.uc_TripLineToolsPanel1.OnTripLineToolsClick += new ToolBarButtonClickEventHandler(uc_TripLineToolsPanel1_OnTripLineToolsClick);
            this.initLanguage();
        }

        /// <summary>
        /// 绊线设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void uc_TripLineToolsPanel1_OnTripLineToolsClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Tripwire buttons are told apart by their Tag strings. A button without a Tag throws
            // inside ToString, and the empty catch ignores the click.
            try
            {
                switch (e.Button.Tag.ToString())
                {
                    case "TripLine":
                        uc_VideoPanel1.shape = "DrawLine";
                        if (this.alarmPropertiesPanel != null)
                        {
                            if (this.alarmPropertiesPanel.Brilator_Type == BRILATOR_EVENT_TYPE.TRIPWIRE_DETECTION)//物品看护设置
                            {
                                // The line shape follows the direction radio choice in the
                                // tripwire property panel: both ways, clockwise or anticlockwise.
                                // Any unlisted value draws a two-way line.
                                switch ((this.alarmPropertiesPanel as TripLineDetectionProperties).GetTripLineType())//获取绊线类型
                                {
                                    case BRILATOR_TRIPWIRE.BOTHWISE:
                                        uc_VideoPanel1.rstype = RuleShapeType.TripLine;
                                        break;
                                    case BRILATOR_TRIPWIRE.CLOCKWISE:
                                        uc_VideoPanel1.rstype = RuleShapeType.TripLineClockwise;
                                        break;
                                    case BRILATOR_TRIPWIRE.INVERSEHOUR:
                                        uc_VideoPanel1.rstype = RuleShapeType.TripLineInversehour;
                                        break;
                                    default:
                                        uc_VideoPanel1.rstype = RuleShapeType.TripLine;
                                        break;
                                }
                            }
                            else if (this.alarmPropertiesPanel.Brilator_Type == BRILATOR_EVENT_TYPE.PEOPLE_COUNT)//人数统计
                            {
                                // People counting always draws a clockwise line, whatever the
                                // panel holds.
                                uc_VideoPanel1.rstype = RuleShapeType.TripLineClockwise;
                            }
                        }
                        else
                        {
                            // Without a property panel a two-way line is drawn.
                            uc_VideoPanel1.rstype = RuleShapeType.TripLine;
                        }
                        break;
                    case "TripLineClear":
                        // Clear deletes the tripwire and also leaves drawing mode, so the next
                        // click on the video panel draws nothing until a tool is picked again.
                        uc_VideoPanel1.DeleteTripLineRule();
                        uc_TripLineToolsPanel1.ClearSelectedButton();
                        uc_VideoPanel1.shape = "";
                        uc_VideoPanel1.rstype = RuleShapeType.NoType;
                        break;
                    case "TripLineUndo":
                        // When the undo call returns false, the same drawing state as Clear is
                        // reset, but nothing is deleted here.
                        if (uc_VideoPanel1.UndoTripLineRule() == false)
                        {
                            uc_TripLineToolsPanel1.ClearSelectedButton();
                            uc_VideoPanel1.shape = "";
                            uc_VideoPanel1.rstype = RuleShapeType.NoType;
                        }
                        break;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 预警区域绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void uc_ForecastROIToolsPanel1_OnForecastROIToolsClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Warning-zone tools follow the same Tag dispatch and empty catch as the tripwire
            // tools. Only a polygon shape is offered.
            try
            {
                switch (e.Button.Tag.ToString())
                {
                    case "ForecastROIPolygon":
                        uc_VideoPanel1.shape = "DrawPolygon";
                        uc_VideoPanel1.rstype = RuleShapeType.ForecastROIPolygon;
                        break;
                    case "ForecastROIClear":
                        uc_VideoPanel1.DeleteForecastROIRule();
                        uc_ForecastROIToolsPanel1.ClearSelectedButton();
                        uc_VideoPanel1.shape = "";
                        uc_VideoPanel1.rstype = RuleShapeType.NoType;
                        break;
                    case "ForecastROIUndo":
                        if (uc_VideoPanel1.UndoForecastROIRule() == false)
                        {
                            uc_ForecastROIToolsPanel1.ClearSelectedButton();
                            uc_VideoPanel1.shape = "";
                            uc_VideoPanel1.rstype = RuleShapeType.NoType;
                        }
                        break;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 物体大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void uc_MaxMinToolsPanel1_OnMaxMinToolsClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Max and Min both draw rectangles. rstype decides which size field the drawn
            // rectangle fills.
            try
            {
                switch (e.Button.Tag.ToString())
                {
                    case "Max":
                        uc_VideoPanel1.shape = "DrawRectangle";
                        uc_VideoPanel1.rstype = RuleShapeType.MaxSizes;
                        break;
                    case "Min":
                        uc_VideoPanel1.shape = "DrawRectangle";
                        uc_VideoPanel1.rstype = RuleShapeType.MinSizes;
                        break;
                    case "MaxMinUndo":
                        // Undo here calls DeleteMaxMinRule and resets the drawing state only when
                        // that call returns false.
                        if (uc_VideoPanel1.DeleteMaxMinRule() == false)
                        {
                            uc_MaxMinToolsPanel1.ClearSelectedButton();
                            uc_VideoPanel1.shape = "";
                            uc_VideoPanel1.rstype = RuleShapeType.NoType;
                        }
                        break;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 规则绘图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void uc_ROIToolsPanel1_OnROIToolsClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // ROI tools act only after SetRule has loaded a rule, because the chosen shape type
            // depends on the rule's event type.
            try
            {
                if (this.SelectNoExample(this.brilator_Rule))
                {
                    switch (e.Button.Tag.ToString())
                    {
                        case "ROIRectangle":
                            if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.ROUTE_DETECTION)
                            {
                                // For route rules the ROI being edited is found from the host
                                // panel's top edge: lblROI's bottom means ROI A (after case 1) and
                                // lblROI2's bottom means ROI B (after case 2). If neither matches,
                                // for example after case 3, the click does nothing.
                                if (this.pnlTopRightTools.Location.Y == (this.lblROI.Location.Y + this.lblROI.Height))
                                {
                                    uc_VideoPanel1.shape = "DrawRectangle";
                                    uc_VideoPanel1.rstype = RuleShapeType.ROIARectangle;
                                }
                                else if (this.pnlTopRightTools.Location.Y == (this.lblROI2.Location.Y + this.lblROI2.Height))
                                {
                                    uc_VideoPanel1.shape = "DrawRectangle";
                                    uc_VideoPanel1.rstype = RuleShapeType.ROIBRectangle;
                                }
                            }
                            else
                            {
                                // All other event types use the single polygon ROI, drawn as a
                                // rectangle here.
                                uc_VideoPanel1.shape = "DrawRectangle";
                                uc_VideoPanel1.rstype = RuleShapeType.ROIRectangle;
                            }
                            break;
                        case "ROIPolygon":
                            if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.ROUTE_DETECTION)
                            {
                                if (this.pnlTopRightTools.Location.Y == (this.lblROI.Location.Y + this.lblROI.Height))
                                {
                                    uc_VideoPanel1.shape = "DrawPolygon";
                                    uc_VideoPanel1.rstype = RuleShapeType.ROIAPolygon;
                                }
                                else if (this.pnlTopRightTools.Location.Y == (this.lblROI2.Location.Y + this.lblROI2.Height))
                                {
                                    uc_VideoPanel1.shape = "DrawPolygon";
                                    uc_VideoPanel1.rstype = RuleShapeType.ROIBPolygon;
                                }
                            }
                            else
                            {
                                uc_VideoPanel1.shape = "DrawPolygon";
                                uc_VideoPanel1.rstype = RuleShapeType.ROIPolygon;
                            }
                            break;
                        case "ROIClear":
                            // Clear follows the same A or B test. The drawing state is reset even
                            // if neither position matched and nothing was deleted.
                            if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.ROUTE_DETECTION)
                            {
                                if (this.pnlTopRightTools.Location.Y == (this.lblROI.Location.Y + this.lblROI.Height))
                                {
                                    uc_VideoPanel1.DeleteROIARule();
                                }
                                else if (this.pnlTopRightTools.Location.Y == (this.lblROI2.Location.Y + this.lblROI2.Height))
                                {
                                    uc_VideoPanel1.DeleteROIBRule();
                                }
                            }
                            else
                            {
                                uc_VideoPanel1.DeleteROIRule();
                            }
                            uc_ROIToolsPanel1.ClearSelectedButton();
                            uc_VideoPanel1.shape = "";
                            uc_VideoPanel1.rstype = RuleShapeType.NoType;
                            break;
                        case "ROIUndo":
                            // Undo picks ROI A, ROI B or the single ROI the same way, and resets
                            // the drawing state only when that undo returns false.
                            if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.ROUTE_DETECTION)
                            {
                                if (this.pnlTopRightTools.Location.Y == (this.lblROI.Location.Y + this.lblROI.Height))//ROI
                                {
                                    if (uc_VideoPanel1.UndoROIARule() == false)
                                    {
                                        uc_ROIToolsPanel1.ClearSelectedButton();
                                        uc_VideoPanel1.shape = "";
                                        uc_VideoPanel1.rstype = RuleShapeType.NoType;
                                    }
                                }
                                else if (this.pnlTopRightTools.Location.Y == (this.lblROI2.Location.Y + this.lblROI2.Height))
                                {
                                    if (uc_VideoPanel1.UndoROIBRule() == false)
                                    {
                                        uc_ROIToolsPanel1.ClearSelectedButton();
                                        uc_VideoPanel1.shape = "";
                                        uc_VideoPanel1.rstype = RuleShapeType.NoType;
                                    }
                                }
                            }
                            else
                            {
                                if (uc_VideoPanel1.UndoROIRule() == false)
                                {
                                    uc_ROIToolsPanel1.ClearSelectedButton();
                                    uc_VideoPanel1.shape = "";
                                    uc_VideoPanel1.rstype = RuleShapeType.NoType;
                                }
                            }
                            break;
                    }
                }
            }
            catch
            {
            }
        }
        private void LineColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Asks for a line color. Cancel does not keep the previous color but sets red.
            ColorDialog cd = new ColorDialog();
            cd.AllowFullOpen = true;
            cd.FullOpen = true;
            cd.ShowHelp = true;
            cd.Color = System.Drawing.Color.Black;
            if (cd.ShowDialog() != DialogResult.Cancel)
            {
                uc_VideoPanel1.color = cd.Color;
            }
            else
            {
                uc_VideoPanel1.color = System.Drawing.Color.Red;
            }
        }                
        #endregion

        #region 规则判断处理
        /// <summary>
        /// 规则设定参数有效性检验
        /// </summary>
        /// <param name="tempRule">规则结构体</param>
        /// <param name="treeAlarmType">报警类型</param>
        /// <returns>错误类型</returns>
        private int InspectRule(BRILATOR_RULE tempRule, BRILATOR_EVENT_TYPE treeAlarmType)
        {
            // Checks run in a fixed order and the first failure decides the code: object sizes,
            // then ROI point count, then tripwire points for tripwire and counting rules, then ROI
            // area. Example: a tripwire rule with both sizes set, four ROI points and a single
            // tripwire point returns 24578 before any area is computed.
            if (tempRule != null)
            {
                if (treeAlarmType == BRILATOR_EVENT_TYPE.TRIPWIRE_DETECTION || treeAlarmType == BRILATOR_EVENT_TYPE.PEOPLE_COUNT)//物品看护设置 HWHD_EVENT_TRIPWIRE_DETECTION
                {
                    // All four size dimensions must be positive. A zero or negative width or
                    // height in either size fails this check.
                    if (tempRule.MaxObjectSize.height > 0 && tempRule.MaxObjectSize.width > 0 && tempRule.MinObjectSize.height > 0 && tempRule.MinObjectSize.width > 0)
                    {
                        if (tempRule.nPolyPointNum > 2)
                        {
                            // Tripwire and people-counting rules need at least two tripwire
                            // points, enough for one line.
                            if (tempRule.nTripwireNum > 1)
                            {
                                if (CompareArea(tempRule) == true)
                                {
                                    return 0;
                                }
                                else
                                {
                                    return 24577;//ROI小于典型大小
                                }
                            }
                            else
                            {
                                return 24578;//绊线
                            }
                        }
                        else
                        {
                            return 24579;//没有ROI或ROI点数<3
                        }
                    }
                    else
                    {
                        return 24580;//没有典型大小
                    }
                }
                else if (treeAlarmType == BRILATOR_EVENT_TYPE.ROUTE_DETECTION)
                {
                    if (tempRule.MaxObjectSize.height > 0 && tempRule.MaxObjectSize.width > 0 && tempRule.MinObjectSize.height > 0 && tempRule.MinObjectSize.width > 0)
                    {
                        // Route rules need both ROI A and ROI B with at least three points each,
                        // and the smaller of the two areas is the one checked.
                        if (tempRule.nDirectROIA > 2 && tempRule.nDirectROIB > 2)
                        {
                            if (CompareAreaAB(tempRule) == true)
                            {
                                return 0;
                            }
                            else
                            {
                                return 24577;//ROI小于典型大小
                            }
                        }
                        else
                        {
                            return 24579;//没有ROI或ROI点数<3
                        }
                    }
                    else
                    {
                        return 24580;//没有典型大小
                    }
                }
                else
                {
                    if (tempRule.MaxObjectSize.height > 0 && tempRule.MaxObjectSize.width > 0 && tempRule.MinObjectSize.height > 0 && tempRule.MinObjectSize.width > 0)
                    {
                        if (tempRule.nPolyPointNum > 2)
                        {
                            if (CompareArea(tempRule) == true)
                            {
                                return 0;
                            }
                            else
                            {
                                return 24577;//ROI小于典型大小
                            }
                        }
                        else
                        {
                            return 24579;//没有ROI或ROI点数<3
                        }
                    }
                    else
                    {
                        return 24580;//没有典型大小
                    }
                }
            }
            // A null rule gets this code before any field is read.
            return 16387;//没有报警规则
        }
        
        private bool CompareAreaAB(BRILATOR_RULE tempRule)
        {
            // Copies the first nDirectROIA and nDirectROIB points into coordinate arrays. The
            // counts must not exceed the point arrays' lengths, or the copy throws.
            double[] A = new double[tempRule.nDirectROIA];
            double[] Aty = new double[tempRule.nDirectROIA];
            double[] B = new double[tempRule.nDirectROIB];
            double[] Bty = new double[tempRule.nDirectROIB];
            
            for (int j = 0; j < tempRule.nDirectROIA; j++)
            {
                A[j] = tempRule.pDirectROIA[j].x;
                Aty[j] = tempRule.pDirectROIA[j].y;
            }
            for (int k = 0; k < tempRule.nDirectROIB; k++)
            {
                B[k] = tempRule.pDirectROIB[k].x;
                Bty[k] = tempRule.pDirectROIB[k].y;
            }

            // Abs removes the sign that PolyArea gives for the winding direction, so the order in
            // which points were drawn does not matter.
            double SA = System.Math.Abs(PolyArea(tempRule.nDirectROIA, A, Aty));
            double SB = System.Math.Abs(PolyArea(tempRule.nDirectROIB, B, Bty));

            double SMin = SA < SB ? SA : SB;

            // The smaller ROI must exceed the max object area. Example: areas 5000 and 3000 with a
            // max size of 50 by 80 (4000) give 3000, which is not above 4000, so the check fails.
            if (SMin > (tempRule.MaxObjectSize.width * tempRule.MaxObjectSize.height))
            {
                return true;
            }
            return false;
        }

        private bool CompareArea(BRILATOR_RULE tempRule)
        {
            // Areas are compared against the max object size. A four-point ROI that IsNoRectangle
            // accepts passes without its area being computed.
            double[] X = new double[tempRule.nPolyPointNum];
            double[] Y = new double[tempRule.nPolyPointNum];

            if (tempRule.nPolyPointNum == 4 && IsNoRectangle(tempRule.pPolygonInfo))
            {
                return true;
            }

            for (int j = 0; j < tempRule.nPolyPointNum; j++)
            {
                X[j] = tempRule.pPolygonInfo[j].x;
                Y[j] = tempRule.pPolygonInfo[j].y;
            }
            // Example: ROI triangle (0,0), (100,0), (0,100) has area 5000. A max size of 60 by 80
            // (4800) passes, while 80 by 80 (6400) fails with 24577. The comparison is strict.
            if (System.Math.Abs(PolyArea(tempRule.nPolyPointNum, X, Y)) > (tempRule.MaxObjectSize.width * tempRule.MaxObjectSize.height))
            {
                return true;
            }
            return false;
        }

        private bool IsNoRectangle(BRILATOR_TPOINT[] Brilator_tpoint)
        {
            // Accepts four points with no negative coordinate whose diagonals span equal x and y
            // extents. Example: (0,0), (10,0), (10,5), (0,5) gives |0-10| = |10-0| and |0-5| =
            // |0-5|, so it returns true. Moving the third point to (12,5) gives 12 against 10, so
            // it returns false. The array must hold at least four points.
            if (Brilator_tpoint[0].x >= 0 && Brilator_tpoint[0].y >= 0
               && Brilator_tpoint[1].x >= 0 && Brilator_tpoint[1].y >= 0
               && Brilator_tpoint[2].x >= 0 && Brilator_tpoint[2].y >= 0
               && Brilator_tpoint[3].x >= 0 && Brilator_tpoint[3].y >= 0
               && Math.Abs(Brilator_tpoint[0].x - Brilator_tpoint[2].x) == Math.Abs(Brilator_tpoint[1].x - Brilator_tpoint[3].x)
               && Math.Abs(Brilator_tpoint[0].y - Brilator_tpoint[2].y) == Math.Abs(Brilator_tpoint[1].y - Brilator_tpoint[3].y))
            {
                return true;
            }
            return false;
        }

        public double PolyArea(int count, double[] X, double[] Y)
        {
            // Shoelace formula: each y is multiplied by the x difference of its two neighbours,
            // wrapping at both ends, and the sum is halved. Example: (0,0), (100,0), (0,100) gives
            // terms 0, 0 and 100 times 100, so the result is 5000, and listing the points in
            // reverse gives -5000. Fewer than three points return 0, and X and Y must hold at
            // least count entries.
            if (count < 3) return 0.0;

            double s = Y[0] * (X[count - 1] - X[1]);
            for (int i = 1; i < count; i++)
                s += Y[i] * (X[i - 1] - X[(i + 1) % count]);
            return s / 2.0;
        }

        private bool EqualsString(string[] stritem, string ruleid)
		{
			// Linear search for the rule id. Null entries are skipped, but a null array throws.
			for (int i = 0; i<stritem.Length; i++)					
			{
				if ( stritem[i] != null )
				if ( stritem[i].Equals(ruleid) )
				{
					return true;
				}
			}		
			return false;
		}

        private bool SelectNoExample(BRILATOR_RULE BrilatorRule)
        {
            // True when a rule has been loaded. It guards ShowTools and the ROI tools against a
            // null rule.
            if (BrilatorRule == null)
            {
                return false;
            }
            return true;
        }

		

		private void InitializeProperties(ref uc_AlarmProperties alarmProerties, 
                                            BRILATOR_RULE rulenode,
                                            uc_AlarmProperties newAlarmProperties)
		{
			// A first call with no panel yet adopts the new panel, and because its NameID was just
			// set to match the event type, it then passes the match test below.
			if(alarmProerties == null)
			{
				alarmProerties = newAlarmProperties;
                alarmProerties.NameID = rulenode.EventType.ToString();
                alarmProerties.SetAlgorithmParam(rulenode);
			}
            // When the existing panel already has this event type's NameID, it is kept and
            // re-added, and the newly built panel passed in is left unused.
            if (alarmProerties.NameID == rulenode.EventType.ToString())
			{
				this.panel2.Controls.Add( alarmProerties );
                alarmProerties.Dock = System.Windows.Forms.DockStyle.Fill;
                alarmProerties.SetAlarmTypeName(rulenode.EventType.ToString(), rulenode.EventType);
			}
			else
			{
                // A different event type clears panel2 and swaps in the new panel, so any
                // previously shown property panel leaves the layout.
                this.panel2.Controls.Clear();
                alarmProerties = newAlarmProperties;
                alarmProerties.NameID = rulenode.EventType.ToString();
                this.panel2.Controls.Add(alarmProerties);
                alarmProerties.SetAlgorithmParam(rulenode);
                alarmProerties.Dock = System.Windows.Forms.DockStyle.Fill; 
                alarmProerties.SetAlarmTypeName(rulenode.EventType.ToString(), rulenode.EventType);
			}
		}

        private int SelectRuleListIndex(String[] FileNameList, String NameID)
        {
            // Returns the index of the first exact, case-sensitive match, or -1 when none matches,
            // including for an empty list.
            for (int i = 0; i < FileNameList.Length; i++)
            {
                if (FileNameList[i] == NameID)
                {
                    return i;
                }
            }
            return -1;
        }

        #endregion

        #region ISetRuleInterface 成员

        /// <summary>
        /// 初始化语言类型
        /// </summary>
        /// <param name="nLanguage">语言类型</param>
        /// <returns>
        /// 返回0表示成功
        /// XS_INIT_ERR_LANGUAGE为语言类型无效
        /// XS_INIT_ERR_VALUES为处理Value.xml失败
        /// </returns>
        public int Init(int nLanguage)
        {
            // Negative language ids are refused before anything is changed. Other values go to
            // SetLangValues, and any exception there or while relabeling is reported as 4098.
            if (nLanguage < 0)
            {
                return 4097;
            }
            try
            {
                // The language tables are loaded before initLanguage reads them, so the labels
                // change in the same call.
                BrilatorStrings.LangValues.SetLangValues(nLanguage);
                this.initLanguage();
            }
            catch
            { 
                return 4098; 
            }
            return 0;
        }

        /// <summary>
        /// 设置视频底板
        /// </summary>
        /// <param name="pData">视频数据指针</param>
        /// <param name="ulLengh">图像数据长度</param>
        /// <param name="ulWidth">图像宽</param>
        /// <param name="ulHeight">图像高</param>
        /// <returns>
        /// 返回0表示成功
        /// XS_RYUV_INIT_ERR_POINT为参数无效
        /// XS_RYUV_INIT_ERR_SIZE为大小为0
        /// XS_RYUV_CREAT_ERR为创建视频数据失败
        /// </returns>
        public int RenderYUV(int pData, uint ulLengh, uint ulWidth, uint ulHeight)
        {
            // Takes one frame: pData is the frame address carried as a 32-bit int and the sizes
            // are in pixels. A zero address sends a null bitmap to the video panel and returns
            // 8194, and a zero size returns 8193, neither counted as a frame.
            Bitmap bp = null;
            if (pData == 0)
            {
                this.GetBMP(ref bp);
                return 8194;
            }
            if (ulLengh == 0 || ulWidth == 0 || ulHeight == 0)
            {
                return 8193;
            }
            // Live mode draws only on every third counted call. With counts 0, 1, 2, 3 frames are
            // drawn at 0 and 3, and calls 1 and 2 only advance the count.
            if ((this.nFrameCount % 3) == 0 && this.tempImage == true)
            {
                try
                {
                    // The RGB buffer holds 3 bytes per pixel. Convert.ToInt32 throws
                    // OverflowException for sizes above int.MaxValue, and that lands in the catch
                    // below as 8195.
                    byte[] yuv_data = new byte[Convert.ToInt32(ulWidth) * Convert.ToInt32(ulHeight) * 3];
                    IntPtr pyuv = new IntPtr(pData);
                    unsafe
                    {
                        fixed (byte* p = yuv_data)
                        {
                            IntPtr prgb = new IntPtr(p);

                            // The conversion writes RGB24 into the pinned managed buffer, so the
                            // buffer must stay pinned until FromRgb24 has copied the pixels out.
                            YUV12ColorSpace.yuv12_2_rgb24_YUVBuff_Lib(prgb, Convert.ToInt32(ulWidth),
                                                      pyuv, Convert.ToInt32(ulWidth), Convert.ToInt32(ulHeight));

                            // The bitmap is a copy of the pinned yuv_data rows (width * 3 bytes
                            // each, no row padding). The stride must be a multiple of four, so the
                            // width must be too: 350 gives 1050, the copy throws, and the call
                            // returns 8195.
                            bp = BmpAdjuster.FromRgb24(prgb, Convert.ToInt32(ulWidth), Convert.ToInt32(ulHeight), Convert.ToInt32(ulWidth) * 3);
                            GetBMP(ref bp);
                            // GetBmp has drawn and shown the frame by the time it returns.
                            if (bp != null)
                                bp.Dispose();
                        }
                    }
                }
                catch(System.Exception e)
                {
                    outputlog.i("RenderYUV Error:" + e.StackTrace.ToString() + e.Message);
                    return 8195;
                }
            }
            else if (this.tempImage == false)
            {
                //截取图像
                if (this.tempnextImage == true)
                {
                    // Cleared before the conversion, so even a failed capture counts as done and
                    // btn_Parmer_Click's wait ends.
                    this.tempnextImage = false;
                    try
                    {
                        byte[] yuv_data = new byte[Convert.ToInt32(ulWidth) * Convert.ToInt32(ulHeight) * 3];
                        IntPtr pyuv = new IntPtr(pData);
                        unsafe
                        {
                            fixed (byte* p = yuv_data)
                            {
                                IntPtr prgb = new IntPtr(p);

                                YUV12ColorSpace.yuv12_2_rgb24_YUVBuff_Lib(prgb, Convert.ToInt32(ulWidth),
                                                          pyuv, Convert.ToInt32(ulWidth), Convert.ToInt32(ulHeight));
                                // As on the live path, but here a conversion failure is only
                                // logged and the call still returns 0.
                                bp = BmpAdjuster.FromRgb24(prgb, Convert.ToInt32(ulWidth), Convert.ToInt32(ulHeight), Convert.ToInt32(ulWidth) * 3);
                                GetImage(bp);
                                if (bp != null)
                                    bp.Dispose();
                            }
                        }
                    }
                    catch (System.Exception e)
                    {
                        outputlog.i("RenderYUV Error:" + e.StackTrace.ToString() + e.Message);
                    }
                }
                // Capture mode lasts a single call whether or not a frame was requested, and this
                // call draws nothing on the live panel.
                tempImage = true;
            }
            // Reached by every call that returns 0, including skipped frames and capture calls.
            this.nFrameCount++;
            return 0;
        }

        /// <summary>
        /// 通过结构体设置规则
        /// </summary>
        /// <param name="pInRule">规则结构体指针</param>
        /// <param name="lNew">设定规则类型</param>
        /// <returns>
        /// RM_SETRULE_OK设置成功，把XS_SRULE_SET_ERR_STRUCT为结构体转换失败
        /// RM_ERR_SRULE_NO_RULE为参数为NULL
        /// RM_SRULE_NULLPOINT为空指针
        /// RM_SRULE_PEOPLECOUNT为人数统计只能设定ROI规则
        /// 0，表示操作成功
        /// </returns>
        public int SetRule(int pInRule, int lNew)
        {
            // Loads a native rule. lNew 0 or 1 with a non-zero pointer reads it and, on success,
            // rebuilds the tools. Any other combination resets the view.
            int nSetRule = -1;
            // The two accepted lNew values differ only in the codes they return:
            // RulePtrToStructure gives 12289 or 12291 for an empty rule, and this method gives
            // 12290 or 12292 when something throws.
            if (pInRule != 0 && lNew == 0)
            {
                try
                {
                    IntPtr IntP = new IntPtr(pInRule);
                    // RulePtrToStructure catches its own read errors, so the catch below mostly
                    // sees exceptions from ShowTools, such as a property panel that is still null.
                    nSetRule = this.RulePtrToStructure(IntP, lNew);
                    if (nSetRule == 0)
                    {
                        this.ShowTools();
                    }
                }
                catch
                {
                    nSetRule = 12290;
                }
            }
            else if (pInRule != 0 && lNew == 1)
            {
                try
                {
                    IntPtr IntP = new IntPtr(pInRule);
                    nSetRule = this.RulePtrToStructure(IntP, lNew);
                    if (nSetRule == 0)
                    {
                        this.ShowTools();
                    }
                }
                catch
                {
                    nSetRule = 12292;
                }
            }
            else
            {
                // Any other input, including a zero pointer, clears the drawn shapes, hides all
                // tool labels and the properties panel, and returns RenderYUV to live refresh,
                // then reports 12294. brilator_Rule and alarmPropertiesPanel keep their previous
                // objects.
                if (this.uc_VideoPanel1 != null)
                {
                    this.uc_VideoPanel1.DeleteAllRule();
                }
                this.lblROI.Visible = false;
                this.lblROI2.Visible = false;
                this.lblMaxMin.Visible = false;
                this.lblIgnore.Visible = false;
                this.lblSatellite.Visible = false;
                this.pnlTopRightTools.Visible = false;
                this.panel2.Controls.Clear();
                tempImage = true;
                nSetRule = 12294;
            }
            return nSetRule;
        }
        /// <summary>
        /// 显示规则绘制工具栏
        /// </summary>
        private void ShowTools()
        {
            // Does nothing without a loaded rule. Otherwise it wipes the drawn shapes, shows the
            // labels for the rule's event type, restacks them, attaches a matching property panel,
            // then redraws the stored shapes and parameters.
            if (this.SelectNoExample(this.brilator_Rule))
            {
                // Shapes from a previous rule are removed and any active tool is cancelled before
                // the new rule is drawn by SetVideoRule at the end.
                this.uc_VideoPanel1.DeleteAllRule();
                this.uc_VideoPanel1.shape = "";
                this.uc_VideoPanel1.rstype = RuleShapeType.NoType;
                // Route rules need two ROI captions. Other types put back the single ROI caption
                // that an earlier route rule may have replaced.
                if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.ROUTE_DETECTION)
                {
                    this.lblROI.Text = BrilatorStrings.ToolBarTitles.ROIA;
                    this.lblROI2.Text = BrilatorStrings.ToolBarTitles.ROIB;
                }
                else
                {
                    this.lblROI.Text = BrilatorStrings.ToolBarTitles.ROI;
                }
                // SetRule calls this only after RulePtrToStructure returned 0, which never happens
                // for an empty rule, so this branch is reached only by other callers.
                if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.NO_EVENT)
                {
                    this.lblROI.Visible = false;
                    this.lblROI2.Visible = false;
                    this.lblMaxMin.Visible = false;
                    this.lblIgnore.Visible = false;
                    this.lblSatellite.Visible = false;
                    this.pnlTopRightTools.Visible = false;
                    this.panel2.Controls.Clear();
                }
                else if ((int)this.brilator_Rule.EventType == Convert.ToInt32(BRILATOR_EVENT_TYPE.INTRUSION_DETECTION))
                {
                    this.lblROI.Visible = true;
                    this.lblROI2.Visible = false;
                    this.lblMaxMin.Visible = true;
                    this.lblIgnore.Visible = false;
                    this.lblSatellite.Visible = false;
                    uc_VideoPanel1.OpenTools = true;
                    this.UpdateToolPanelView(0);
                    // Each event-type branch passes a freshly built panel of its own type.
                    // InitializeProperties keeps the existing panel instead when its NameID
                    // already matches.
                    this.InitializeProperties(ref alarmPropertiesPanel, this.brilator_Rule, new IntrusionDetectionProperties());
                }
                else if ((int)this.brilator_Rule.EventType == Convert.ToInt32(BRILATOR_EVENT_TYPE.TRIPWIRE_DETECTION))
                {
                    this.lblROI.Visible = true;
                    this.lblROI2.Visible = false;
                    this.lblMaxMin.Visible = true;
                    this.lblIgnore.Visible = false;
                    this.lblSatellite.Visible = true;
                    uc_VideoPanel1.OpenTools = true;
                    this.UpdateToolPanelView(0);
                    // The direction radios are wired on the new panel so that switching direction
                    // re-styles the tripwire already drawn.
                    TripLineDetectionProperties tripPropertiesPanel = new TripLineDetectionProperties();
                    tripPropertiesPanel.btnCLOCKWISE.CheckedChanged+= new EventHandler(btn_CheckedChanged);
                    tripPropertiesPanel.btnINVERSEHOUR.CheckedChanged+= new EventHandler(btn_CheckedChanged);
                    tripPropertiesPanel.btnSelBoth.CheckedChanged+= new EventHandler(btn_CheckedChanged);
                    this.InitializeProperties(ref alarmPropertiesPanel, this.brilator_Rule, tripPropertiesPanel);
                }
                else if ((int)this.brilator_Rule.EventType == Convert.ToInt32(BRILATOR_EVENT_TYPE.ROUTE_DETECTION))
                {
                    this.lblROI.Visible = true;
                    this.lblROI2.Visible = true;
                    this.lblMaxMin.Visible = true;
                    this.lblIgnore.Visible = false;
                    this.lblSatellite.Visible = false;
                    uc_VideoPanel1.OpenTools = true;
                    this.UpdateToolPanelView(0);
                    this.InitializeProperties(ref alarmPropertiesPanel, this.brilator_Rule, new PathDetectionProperties());
                }
                else if ((int)this.brilator_Rule.EventType == Convert.ToInt32(BRILATOR_EVENT_TYPE.LOITERING_DETECTION))
                {
                    this.lblROI.Visible = true;
                    this.lblROI2.Visible = false;
                    this.lblMaxMin.Visible = true;
                    this.lblIgnore.Visible = false;
                    this.lblSatellite.Visible = false;
                    uc_VideoPanel1.OpenTools = true;
                    this.UpdateToolPanelView(0);
                    this.InitializeProperties(ref alarmPropertiesPanel, this.brilator_Rule, new LoiteringProperties());
                }
                else if ((int)this.brilator_Rule.EventType == Convert.ToInt32(BRILATOR_EVENT_TYPE.ABANDON_DETECTION))
                {
                    this.lblROI.Visible = true;
                    this.lblROI2.Visible = false;
                    this.lblMaxMin.Visible = true;
                    this.lblIgnore.Visible = false;
                    this.lblSatellite.Visible = false;
                    uc_VideoPanel1.OpenTools = true;
                    this.UpdateToolPanelView(0);
                    this.InitializeProperties(ref alarmPropertiesPanel, this.brilator_Rule, new ObjectAbandonProperties());
                }
                else if ((int)this.brilator_Rule.EventType == Convert.ToInt32(BRILATOR_EVENT_TYPE.REMOVAL_DETECTION))
                {
                    this.lblROI.Visible = true;
                    this.lblROI2.Visible = false;
                    this.lblMaxMin.Visible = true;
                    this.lblIgnore.Visible = false;
                    this.lblSatellite.Visible = false;
                    uc_VideoPanel1.OpenTools = true;
                    this.UpdateToolPanelView(0);
                    this.InitializeProperties(ref alarmPropertiesPanel, this.brilator_Rule, new ObjectRemovalProperties());
                }
                else if ((int)this.brilator_Rule.EventType == Convert.ToInt32(BRILATOR_EVENT_TYPE.PRESENCE_DETECTION))
                {
                    this.lblROI.Visible = true;
                    this.lblROI2.Visible = false;
                    this.lblMaxMin.Visible = true;
                    this.lblIgnore.Visible = false;
                    this.lblSatellite.Visible = false;
                    uc_VideoPanel1.OpenTools = true;
                    this.UpdateToolPanelView(0);
                    this.InitializeProperties(ref alarmPropertiesPanel, this.brilator_Rule, new PresenceProperties());
                }
                else if ((int)this.brilator_Rule.EventType == Convert.ToInt32(BRILATOR_EVENT_TYPE.ACCELERATION_DETECTION))
                {
                    this.lblROI.Visible = true;
                    this.lblROI2.Visible = false;
                    this.lblMaxMin.Visible = true;
                    this.lblIgnore.Visible = false;
                    this.lblSatellite.Visible = false;
                    uc_VideoPanel1.OpenTools = true;
                    this.UpdateToolPanelView(0);
                    this.InitializeProperties(ref alarmPropertiesPanel, this.brilator_Rule, new SpeedDetectionProperties());
                }
                else if ((int)this.brilator_Rule.EventType == Convert.ToInt32(BRILATOR_EVENT_TYPE.STATICOBJECT_DETECTION))
                {
                    this.lblROI.Visible = true;
                    this.lblROI2.Visible = false;
                    this.lblMaxMin.Visible = true;
                    this.lblIgnore.Visible = false;
                    this.lblSatellite.Visible = false;
                    uc_VideoPanel1.OpenTools = true;
                    this.UpdateToolPanelView(0);
                    this.InitializeProperties(ref alarmPropertiesPanel, this.brilator_Rule, new StaticObjectProperties());
                }
                else if ((int)this.brilator_Rule.EventType == Convert.ToInt32(BRILATOR_EVENT_TYPE.PEOPLE_COUNT))
                {
                    this.lblROI.Visible = true;
                    this.lblROI2.Visible = false;
                    this.lblMaxMin.Visible = true;
                    this.lblIgnore.Visible = false;
                    this.lblSatellite.Visible = true;
                    uc_VideoPanel1.OpenTools = true;
                    this.InitializeProperties(ref alarmPropertiesPanel, this.brilator_Rule, new PeopleCountingProperties());
                    this.UpdateToolPanelView(0);

                }
                else if ((int)this.brilator_Rule.EventType == Convert.ToInt32(BRILATOR_EVENT_TYPE.CROWD_DENSITY))
                {
                    this.lblROI.Visible = true;
                    this.lblROI2.Visible = false;
                    this.lblMaxMin.Visible = true;
                    this.lblIgnore.Visible = false;
                    this.lblSatellite.Visible = false;
                    uc_VideoPanel1.OpenTools = true;
                    // The Obtain Parameters button is wired after InitializeProperties, which has
                    // already placed the panel in the layout.
                    CrowdDensityProperties crowdPropertiesPanel = new CrowdDensityProperties();
                    this.InitializeProperties(ref alarmPropertiesPanel, this.brilator_Rule, crowdPropertiesPanel);
                    crowdPropertiesPanel.btn_Parmer.Click += new EventHandler(btn_Parmer_Click);
                    // The labels show the level and count stored in the loaded rule until a new
                    // density run overwrites them.
                    uc_CrowdImagePanel1.lbl_nDensityLevel.Text = this.SetCrowdDensityLevelParam(this.brilator_Rule.nDensityLevel);
                    uc_CrowdImagePanel1.lbl_nHumanNumber.Text = this.brilator_Rule.nHumanNumber.ToString();
                    this.UpdateToolPanelView(0);
                }
                
                // If no branch above matched and alarmPropertiesPanel is still null, the next line
                // throws, and SetRule reports its catch code.
                this.uc_VideoPanel1.SetVideoRule(this.brilator_Rule);
                this.alarmPropertiesPanel.SetAlgorithmParam(this.brilator_Rule);
            }
        }

        private void btn_Parmer_Click(object sender, EventArgs e)
        {
            // Rebuilds the working rule from the shapes currently drawn and replaces
            // brilator_Rule. The properties-panel fields are filled in later by GetRule or
            // IsModified.
            this.brilator_Rule = this.uc_VideoPanel1.GetVideoRule(BRILATOR_EVENT_TYPE.CROWD_DENSITY);
            // The rebuilt rule is validated as a crowd-density rule, so only the size, ROI point
            // count and ROI area checks apply. A failure shows its message and skips the capture.
            int nRule = this.InspectRule(this.brilator_Rule, this.brilator_Rule.EventType);
            switch (nRule)
            {
                case 0:
                    // This opens a capture window in which the next RenderYUV call sends one frame
                    // to the crowd panel. Messages are pumped for up to 100 ms, or until the frame
                    // is taken, so a RenderYUV call issued on this same thread can run during the
                    // wait. Density is then computed from whatever image the crowd panel holds.
                    this.tempImage = false;
                    this.tempnextImage = true;
                    DateTime captureDeadline = DateTime.Now.AddMilliseconds(100);
                    while (this.tempnextImage && DateTime.Now < captureDeadline)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                    this.SetCrowdBtnClick();
                    this.setbtn = true;
                    break;
                case 24577:
                    System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.ROIIsSmallerThanTypicalSize);
                    break;
                case 24578:
                    break;
                case 16387:
                    System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.NoROI);
                    break;
                case 24579:
                    System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.NoROI);
                    break;
                case 24580:
                    System.Windows.Forms.MessageBox.Show(BrilatorStrings.DrawingToolBarErrorMessages.NoTypicalSize);
                    break;
            }
        }
        /// <summary>
        /// 绊线类型更改处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the radio being unchecked and for the one being
            // checked, so only the newly checked one is acted on. Its caption is compared with the
            // current language strings to pick the line style.
            if ((sender as RadioButton).Checked == true)
            {
                if ((sender as RadioButton).Text == BrilatorStrings.AlarmPropertiesPanelStrings.TripBoth)
                {
                    uc_VideoPanel1.UpdateTripLine(RuleShapeType.TripLine);
                }
                else if ((sender as RadioButton).Text == BrilatorStrings.AlarmPropertiesPanelStrings.TripClockwise)
                {
                    uc_VideoPanel1.UpdateTripLine(RuleShapeType.TripLineClockwise);
                }
                else if ((sender as RadioButton).Text == BrilatorStrings.AlarmPropertiesPanelStrings.TripAnticlockwise)
                {
                    uc_VideoPanel1.UpdateTripLine(RuleShapeType.TripLineInversehour);
                }
            }
        }
        /// <summary>
        /// 通用报警规则转换
        /// </summary>
        /// <param name="IntP">结构体Stuct的指针</param>
        /// <param name="lNew">设定规则类型</param>
        /// <returns></returns>
        private int RulePtrToStructure(IntPtr IntP, int lNew)
        {
            int nPtrStruct = -1;
            try
            {
                // Both rules are rebuilt on each load, so nothing from a previous rule survives
                // into the new working copy or baseline.
                this.brilator_Rule = new BRILATOR_RULE();
                brilator_Rule.pPolygonInfo = new BRILATOR_TPOINT[16];
                brilator_Rule.pEarlyWarningInfo = new BRILATOR_TPOINT[16];
                brilator_Rule.pTripwireInfo = new BRILATOR_TPOINT[16];
                brilator_Rule.pDirectROIA = new BRILATOR_TPOINT[16];
                brilator_Rule.pDirectROIB = new BRILATOR_TPOINT[16];
                brilator_Rule.PedMaxRect = new BRILATOR_TPOINT[16];
                brilator_Rule.PedMinRect = new BRILATOR_TPOINT[16];

                this.IsModified_Rule = new BRILATOR_RULE();
                IsModified_Rule.pPolygonInfo = new BRILATOR_TPOINT[16];
                IsModified_Rule.pEarlyWarningInfo = new BRILATOR_TPOINT[16];
                IsModified_Rule.pTripwireInfo = new BRILATOR_TPOINT[16];
                IsModified_Rule.pDirectROIA = new BRILATOR_TPOINT[16];
                IsModified_Rule.pDirectROIB = new BRILATOR_TPOINT[16];
                IsModified_Rule.PedMaxRect = new BRILATOR_TPOINT[16];
                IsModified_Rule.PedMinRect = new BRILATOR_TPOINT[16];

                // The same native block is read twice into two separate objects. brilator_Rule
                // becomes the working copy the UI edits, and IsModified_Rule stays as the baseline
                // IsModified compares against. Sharing one object would make every comparison
                // equal.
                System.Runtime.InteropServices.Marshal.PtrToStructure(IntP, this.brilator_Rule);
                System.Runtime.InteropServices.Marshal.PtrToStructure(IntP, this.IsModified_Rule);
                // A new rule needs its own density run before a modified crowd-density rule can be
                // returned by GetRule.
                this.setbtn = false;
                // The read itself succeeds even for an empty rule. An empty rule is refused only
                // through the code, while brilator_Rule still holds it, and GetRule then reports
                // 16387.
                if (lNew == 1)
                {
                    if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.NO_EVENT)
                    {
                        nPtrStruct = 12291;
                    }
                    else
                    {
                        nPtrStruct = 0;
                    }
                }
                else if (lNew == 0)
                {
                    if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.NO_EVENT)
                    {
                        nPtrStruct = 12289;
                    }
                    else
                    {
                        nPtrStruct = 0;
                    }
                }
            }
            catch
            {
                // Marshaling failures are turned into a code here, so SetRule's own catch is not
                // reached for them.
                nPtrStruct = 12293;
            }
            return nPtrStruct;
        }

        /// <summary>
        /// 规则内容是否为修改
        /// </summary>
        /// <returns>
        /// 1：修改                                    XS_STRUCT_RIGHT = 0x00000000,
        /// 0：没修改                                XS_RULE_IS_MODIFIED = 0x00004001
        /// 没设定规则，或者用户没按做存储按钮    XS_RULE_NO_RULE_OR_ISNOT_SAVE = 0x00004002
        /// 没有规则                                XS_RULE_NO_RULE = 0x00004003
        /// </returns>
        public int IsModified()
        {
            // Defaults to 1 when no rule was loaded or a comparison throws. Calling it has a side
            // effect: GetBrilator_Rule replaces brilator_Rule with the state currently in the UI.
            // Comparisons run in order and the first non-zero result is returned.
            int IsModify = 1;
            // A missing baseline or working rule counts as modified.
            if (this.brilator_Rule != null && this.IsModified_Rule !=null)
            {
                try
                {
                    //获取规则
                    this.GetBrilator_Rule();
                    // A changed event type counts as modified before any field is compared.
                    if (this.brilator_Rule.EventType != this.IsModified_Rule.EventType)
                    {
                        return IsModify = 1;
                    }
                    IsModify = this.AlgorithmParamIsModified();//比较算法参数
                    if (IsModify != 0)
                    {
                        return IsModify;
                    }
                    IsModify = this.MaxMinIsModified();//比较大小值
                    if (IsModify != 0)
                    {
                        return IsModify;
                    }
                    IsModify = this.PointCountIsModified();//比较各个曲线参数值
                    if (IsModify != 0)
                    {
                        return IsModify;
                    }
                    IsModify = this.EnumTypeIsModified();//比较一些其他参数值
                    if (IsModify != 0)
                    {
                        return IsModify;
                    }
                    IsModify = this.BRILATOR_TPOINTTypeIsModified();//比较ROI区域值
                    if (IsModify != 0)
                    {
                        return IsModify;
                    }
                    IsModify = this.CrowParamIsModified();//比较人群密度参数值
                    if (IsModify != 0)
                    {
                        return IsModify;
                    }
                    IsModify = this.PeopleCountingDirectionIsModified();//比较人数统计方向值
                    if (IsModify != 0)
                    {
                        return IsModify;
                    }
                }
                catch
                {
                    return IsModify;
                }
            }
            return IsModify;
        }
        /// <summary>
        /// 获取规则
        /// </summary>
        private void GetBrilator_Rule()
        {
            // Rebuilds the working rule from the video panel for the current event type, then
            // copies in the values held by the property panel for that type. The panel must be of
            // the matching class, or the cast gives null and the call throws, which IsModified
            // reports as 1.
            BRILATOR_EVENT_TYPE EventType = BRILATOR_EVENT_TYPE.NO_EVENT;
            EventType = this.brilator_Rule.EventType;
            //获取规则
            this.brilator_Rule = this.uc_VideoPanel1.GetVideoRule(EventType);
            // GetVideoRule returns a rule without the panel-side fields, so each of those fields
            // is copied back here.
            this.brilator_Rule.AlgorithmParam = this.alarmPropertiesPanel.GetAlgorithmParam();//算法参数
            if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.TRIPWIRE_DETECTION)//绊线
            {
                this.brilator_Rule.TripLineType = (this.alarmPropertiesPanel as TripLineDetectionProperties).GetTripLineType();
                this.brilator_Rule.nPressLineRatio = (this.alarmPropertiesPanel as TripLineDetectionProperties).GetPressLineRatio();
            }
            else if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.LOITERING_DETECTION)//停留超时
            {
                this.brilator_Rule.nTimeThreshold = (this.alarmPropertiesPanel as LoiteringProperties).GetTimeThreshold();
            }
            else if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.ABANDON_DETECTION)//物品遗留
            {
                this.brilator_Rule.nTimeThreshold = (this.alarmPropertiesPanel as ObjectAbandonProperties).GetTimeThreshold();
            }
            else if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.REMOVAL_DETECTION)//物品捡取
            {
                this.brilator_Rule.nTimeThreshold = (this.alarmPropertiesPanel as ObjectRemovalProperties).GetTimeThreshold();
            }
            else if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.STATICOBJECT_DETECTION)//静止物体
            {
                this.brilator_Rule.nTimeThreshold = (this.alarmPropertiesPanel as StaticObjectProperties).GetTimeThreshold();
            }
            else if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.ROUTE_DETECTION)//方向规则
            {
                this.brilator_Rule.ObjectPath = (this.alarmPropertiesPanel as PathDetectionProperties).GetObjectPath();
            }
            else if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.PEOPLE_COUNT)//人数统计
            {
                this.brilator_Rule.nDirection = (this.alarmPropertiesPanel as PeopleCountingProperties).GetDirectionParam();
            }
            else if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.CROWD_DENSITY)//人群密度
            {
                this.brilator_Rule.nSetHumanNumber = (this.alarmPropertiesPanel as CrowdDensityProperties).GetNowCrowdNum();
                this.brilator_Rule.nCrowdAlertThld = (this.alarmPropertiesPanel as CrowdDensityProperties).GetAlarmParam();
                this.brilator_Rule.nSetDensityLevel = (this.alarmPropertiesPanel as CrowdDensityProperties).GetHopeParam();
                // The density results come from the last SetCrowdBtnClick run, or from the reset
                // values if that run failed.
                this.brilator_Rule.nDensityValue = this.nDensityValue;
                this.brilator_Rule.nDensityLevel = this.nDensityLevel;
                this.brilator_Rule.nHumanNumber = this.nHumanNumber;
            }
        }
        /// <summary>
        /// 比较HANVON_TPOINTType结构中数组的值
        /// </summary>
        /// <returns>
        /// 0表示相同值                                XS_STRUCT_RIGHT = 0x00000000,
        /// 1表示不同值                                XS_RULE_IS_MODIFIED = 0x00004001
        /// </returns>
        private int BRILATOR_TPOINTTypeIsModified()
        {
            // Compares five point arrays in order: ROI A, ROI B, warning zone, ROI and tripwire.
            // The first non-zero result wins, and a null array throws and is reported as 1.
            int IsModify = 1;
            try
            {
                //ROIA
                IsModify = this.BRILATOR_TPOINTIsModified(this.brilator_Rule.pDirectROIA, this.IsModified_Rule.pDirectROIA);
                if (IsModify != 0)
                {
                    return IsModify;
                }
                //ROIB
                IsModify = this.BRILATOR_TPOINTIsModified(this.brilator_Rule.pDirectROIB, this.IsModified_Rule.pDirectROIB);
                if (IsModify != 0)
                {
                    return IsModify;
                }
                //预警区域
                IsModify = this.BRILATOR_TPOINTIsModified(this.brilator_Rule.pEarlyWarningInfo, this.IsModified_Rule.pEarlyWarningInfo);
                if (IsModify != 0)
                {
                    return IsModify;
                }
                //ROI
                IsModify = this.BRILATOR_TPOINTIsModified(this.brilator_Rule.pPolygonInfo, this.IsModified_Rule.pPolygonInfo);
                if (IsModify != 0)
                {
                    return IsModify;
                }
                //绊线
                IsModify = this.BRILATOR_TPOINTIsModified(this.brilator_Rule.pTripwireInfo, this.IsModified_Rule.pTripwireInfo);
                if (IsModify != 0)
                {
                    return IsModify;
                }
            }
            catch
            {
                return IsModify;
            }
            return IsModify;
        }
        /// <summary>
        /// 比较RULE之间是否相同
        /// </summary>
        /// <param name="tpoint1"></param>
        /// <param name="tpoint2"></param>
        /// <returns>
        /// 0表示相同值                                XS_STRUCT_RIGHT = 0x00000000,
        /// 1表示不同值
        /// 0x00005001表示数组长度不同
        /// </returns>
        private int BRILATOR_TPOINTIsModified(BRILATOR_TPOINT[] tpoint1, BRILATOR_TPOINT[] tpoint2)
        {
            // Every slot is compared, including slots past the used point count. A length mismatch
            // returns 20481, which GetRule's crowd gate does not treat as modified.
            int IsMoify = 20481;
            if (tpoint1.Length == tpoint2.Length)
            {
                for (int i = 0; i < tpoint1.Length; i++)
                {
                    if (tpoint1[i].x != tpoint2[i].x 
                        || tpoint1[i].y != tpoint2[i].y)
                    {
                        return IsMoify = 1;
                    }
                }
                IsMoify = 0;
            }
            return IsMoify;
        }
        /// <summary>
        /// 比较几个枚举类型是否相同
        /// </summary>
        /// <returns></returns>
        private int EnumTypeIsModified()
        {
            int IsMody = 1;
            // ObjectPath and TripLineType are compared for every event type, including types whose
            // panels never set them.
            if (this.brilator_Rule.ObjectPath == this.IsModified_Rule.ObjectPath
                && this.brilator_Rule.TripLineType == this.IsModified_Rule.TripLineType)
            {
                IsMody = 0;
            }
            else
            {
                IsMody = 1;
            }
            return IsMody;
        }
        /// <summary>
        /// 比较各个曲线的参数
        /// </summary>
        /// <returns></returns>
        private int PointCountIsModified()
        {
            int IsModify = 1;
            // Besides the point counts, this also compares the press-line ratio and the time
            // threshold.
            if (this.brilator_Rule.nDirectROIA == this.IsModified_Rule.nDirectROIA
                && this.brilator_Rule.nDirectROIB == this.IsModified_Rule.nDirectROIB
                && this.brilator_Rule.nEarlyWarningPointNum == this.IsModified_Rule.nEarlyWarningPointNum
                && this.brilator_Rule.nPolyPointNum == this.IsModified_Rule.nPolyPointNum
                && this.brilator_Rule.nTripwireNum == this.IsModified_Rule.nTripwireNum
                && this.brilator_Rule.nPressLineRatio == this.IsModified_Rule.nPressLineRatio
                && this.brilator_Rule.nTimeThreshold == this.IsModified_Rule.nTimeThreshold)
            {
                IsModify = 0;
            }
            else
            {
                IsModify = 1;
            }
            return IsModify;
        }
        /// <summary>
        /// 比较人数统计的方向
        /// </summary>
        /// <returns></returns>
        private int PeopleCountingDirectionIsModified()
        {
            int IsModify = 1;
            // Only the people-counting direction is compared here. For other event types it is
            // compared as whatever both rules hold.
            if (this.brilator_Rule.nDirection == this.IsModified_Rule.nDirection)
            {
                IsModify = 0;
            }
            else
            {
                IsModify = 1;
            }
            return IsModify;
        }
        /// <summary>
        /// 比较人群密度的最大值和报警阀值是否一样
        /// </summary>
        /// <returns></returns>
        private int CrowParamIsModified()
        {
            int IsModify = 1;
            // Only the values the user sets are compared. The measured density value, level and
            // head count do not count as modifications.
            if (this.brilator_Rule.nSetDensityLevel == this.IsModified_Rule.nSetDensityLevel
                && this.brilator_Rule.nSetHumanNumber == this.IsModified_Rule.nSetHumanNumber
                && this.brilator_Rule.nCrowdAlertThld == this.IsModified_Rule.nCrowdAlertThld)
            {
                IsModify = 0;
            }
            else
            {
                IsModify = 1;
            }
            return IsModify;
        }
        /// <summary>
        /// 比较算法参数是否相等
        /// </summary>
        /// <returns>
        /// 0表示值相等                                XS_STRUCT_RIGHT = 0x00000000,
        /// 1表示值不相等                                XS_RULE_IS_MODIFIED = 0x00004001                                
        /// </returns>
        private int AlgorithmParamIsModified()
        {
            int IsModify = 1;
            // All four algorithm grades must match for the rule to count as unchanged.
            if (this.brilator_Rule.AlgorithmParam.eDensityensGrade == this.IsModified_Rule.AlgorithmParam.eDensityensGrade
                && this.brilator_Rule.AlgorithmParam.eDetectSensGrade == this.IsModified_Rule.AlgorithmParam.eDetectSensGrade
                && this.brilator_Rule.AlgorithmParam.eEnvirGrade == this.IsModified_Rule.AlgorithmParam.eEnvirGrade
                && this.brilator_Rule.AlgorithmParam.eTrackSensGrade == this.IsModified_Rule.AlgorithmParam.eTrackSensGrade)
            {
                IsModify = 0;
            }
            else
            {
                IsModify = 1;
            }
            return IsModify;
        }
        /// <summary>
        /// 比较MAX和MIN的大小是否一样
        /// </summary>
        /// <returns>
        /// 0表示两个值相同                                XS_STRUCT_RIGHT = 0x00000000,
        /// 1表示两个值不相同，规则修改过                    XS_RULE_IS_MODIFIED = 0x00004001
        /// </returns>
        private int MaxMinIsModified()
        {
            int IsModify = 1;
            // Both object sizes must match in width and height.
            if (this.brilator_Rule.MaxObjectSize.height == this.IsModified_Rule.MaxObjectSize.height
                && this.brilator_Rule.MaxObjectSize.width == this.IsModified_Rule.MaxObjectSize.width
                && this.brilator_Rule.MinObjectSize.height == this.IsModified_Rule.MinObjectSize.height
                && this.brilator_Rule.MinObjectSize.width == this.IsModified_Rule.MinObjectSize.width)
            {
                IsModify = 0;
            }
            else
            {
                IsModify = 1;
            }
            return IsModify;
        }
        //规则转换
        public int GetRule(int pInRule)
        {
            // Returns 16386 for a zero pointer or no loaded rule and 16387 for an empty event
            // type. Otherwise it rebuilds the rule from the UI, validates it, adds the
            // property-panel values and marshals it into the caller's memory. Any exception on the
            // way gives 16388.
            int nGetRule = -1;
            if (pInRule != 0 && this.brilator_Rule != null)
            {
                if (this.brilator_Rule.EventType != BRILATOR_EVENT_TYPE.NO_EVENT)
                {
                    try
                    {
                        IntPtr IntP = new IntPtr(pInRule);

                        //获取规则
                        BRILATOR_EVENT_TYPE EventType = BRILATOR_EVENT_TYPE.NO_EVENT;
                        EventType = this.brilator_Rule.EventType;
                        // The working rule is replaced before validation, so even a rejected call
                        // leaves brilator_Rule holding the shapes currently drawn.
                        this.brilator_Rule = this.uc_VideoPanel1.GetVideoRule(EventType);
                        //规则判断
                        nGetRule = this.InspectRule(this.brilator_Rule, this.brilator_Rule.EventType);
                        // A crowd-density rule that differs from the one passed to SetRule cannot
                        // be returned until density parameters have been obtained since then. In
                        // that case 16389 overrides any validation result. IsModified runs for
                        // every crowd rule before setbtn is checked, and it refreshes
                        // brilator_Rule from the UI. Only a result of exactly 1 trips this gate;
                        // 20481 from a point-array length mismatch does not.
                        if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.CROWD_DENSITY && this.IsModified() == 1 && this.setbtn == false)
                        {
                            nGetRule = 16389;
                        }
                        if (nGetRule == 0)
                        {
                            // Only a rule that passed validation and the crowd gate gets the panel
                            // values copied in. The casts assume the panel class matches the event
                            // type.
                            this.brilator_Rule.AlgorithmParam = this.alarmPropertiesPanel.GetAlgorithmParam();//算法参数
                            if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.TRIPWIRE_DETECTION)//绊线
                            {
                                this.brilator_Rule.TripLineType = (this.alarmPropertiesPanel as TripLineDetectionProperties).GetTripLineType();
                                this.brilator_Rule.nPressLineRatio = (this.alarmPropertiesPanel as TripLineDetectionProperties).GetPressLineRatio();
                            }
                            else if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.LOITERING_DETECTION)//停留超时
                            {
                                this.brilator_Rule.nTimeThreshold = (this.alarmPropertiesPanel as LoiteringProperties).GetTimeThreshold();
                            }
                            else if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.ABANDON_DETECTION)//物品遗留
                            {
                                this.brilator_Rule.nTimeThreshold = (this.alarmPropertiesPanel as ObjectAbandonProperties).GetTimeThreshold();
                            }
                            else if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.REMOVAL_DETECTION)//物品捡取
                            {
                                this.brilator_Rule.nTimeThreshold = (this.alarmPropertiesPanel as ObjectRemovalProperties).GetTimeThreshold();
                            }
                            else if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.STATICOBJECT_DETECTION)// 静止物体
                            {
                                this.brilator_Rule.nTimeThreshold = (this.alarmPropertiesPanel as StaticObjectProperties).GetTimeThreshold();
                            }
                            else if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.ROUTE_DETECTION)//方向规则
                            {
                                this.brilator_Rule.ObjectPath = (this.alarmPropertiesPanel as PathDetectionProperties).GetObjectPath();
                            }
                            else if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.PEOPLE_COUNT)//人数统计
                            {
                                this.brilator_Rule.nDirection = (this.alarmPropertiesPanel as PeopleCountingProperties).GetDirectionParam();
                            }
                            else if (this.brilator_Rule.EventType == BRILATOR_EVENT_TYPE.CROWD_DENSITY)//人群密度
                            {
                                this.brilator_Rule.nSetHumanNumber = (this.alarmPropertiesPanel as CrowdDensityProperties).GetNowCrowdNum();
                                this.brilator_Rule.nCrowdAlertThld = (this.alarmPropertiesPanel as CrowdDensityProperties).GetAlarmParam();
                                this.brilator_Rule.nSetDensityLevel = (this.alarmPropertiesPanel as CrowdDensityProperties).GetHopeParam();
                                this.brilator_Rule.nDensityValue = this.nDensityValue;
                                this.brilator_Rule.nDensityLevel = this.nDensityLevel;
                                this.brilator_Rule.nHumanNumber = this.nHumanNumber;
                                // A successful crowd-density return uses up the density run, so a
                                // later modified crowd rule needs a new run before GetRule returns
                                // it.
                                this.setbtn = false;
                            }
                            if (nGetRule == 0)
                            {
                                // The copy's result replaces the validation code, so a marshaling
                                // failure is reported as 16385.
                                nGetRule = this.RuleCopyStructure(IntP);
                            }
                        }
                    }
                    catch
                    {
                        nGetRule = 16388;
                    }
                }
                else
                {
                    nGetRule = 16387;
                }
            }
            else
            {
                nGetRule = 16386;
            }
            return nGetRule;
        }
        /// <summary>
        /// 把规则写入结构体指针
        /// </summary>
        /// <param name="IntP">规则结构体指针</param>
        /// <returns>
        /// 0，表示操作成功
        /// 0x00004003表示没有规则
        /// 0x00004001表示结构体转换失败
        /// </returns>
        private int RuleCopyStructure(IntPtr IntP)
        {
            // The caller's memory must be at least the marshaled size of BRILATOR_RULE. Passing
            // false to StructureToPtr means nothing already at that address is freed first.
            int nstruct = -1;
            try
            {
                if (this.brilator_Rule != null)
                {
                    System.Runtime.InteropServices.Marshal.StructureToPtr(this.brilator_Rule, IntP, false);
                    nstruct = 0;
                }
                else
                {
                    nstruct = 16387;
                }
            }
            catch
            {
                nstruct = 16385;
            }
            return nstruct;
        }
        #endregion

        
    }
}
