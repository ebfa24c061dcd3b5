/*
 * A dialog that hosts a SymbolLineDecorationControl for editing a line's decorations and passes on
 * its PropertyChanged event. Assigning SymbolLine stores a SymbolLine built from the value before
 * handing the live line to the control. Cancel writes the five decoration positions back from that
 * stored line and raises PropertyChanged so listeners see the restored state. OK only closes the
 * dialog and keeps the edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
	/// <summary>
	/// 三维线型样式窗口
	/// </summary>
	internal class SymbolLine3DDecorationForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button m_buttonOK;
		private System.Windows.Forms.Button m_buttonCancel;
		private System.ComponentModel.IContainer components;
        private SymbolLineDecorationControl m_symbolLineDecorationControl;

        /// <summary>
        /// Snapshot taken when SymbolLine is set; Reset reads from it when the user cancels.
        /// </summary>
        private SuperMap.Data.SymbolLine m_oldSymbolLine;
        /// <summary>
        /// Created empty in the constructor and handed out by reference through RecentMarkers.
        /// </summary>
        private List<SuperMap.Data.Symbol> m_recentMarkers;

        /// <summary>
        /// Backing delegate, raised by OnProPertyChanged when the hosted control reports a change
        /// and on Cancel.
        /// </summary>
        private EventHandler m_propertyChanged;

        /// <summary>
        /// 当节点值发生改变时发生
        /// </summary>
        public event EventHandler PropertyChanged
        {
            add
            {
                this.m_propertyChanged += value;
            }
            remove
            {
                this.m_propertyChanged -= value;
            }
        }

		#region 属性
		/// <summary>
		/// 符号类
		/// </summary>
		public SuperMap.Data.SymbolLine SymbolLine 
        {
            get
            {
                return this.m_symbolLineDecorationControl.SymbolLine;
            }
            set
            {
                // A null value takes no snapshot, so an earlier one can remain, but the control
                // still receives null.
                if (value != null)
                {
                    // A new SymbolLine built from the value is kept as the snapshot that Cancel
                    // restores from.
                    this.m_oldSymbolLine = new SymbolLine(value);
                }
                this.m_symbolLineDecorationControl.SymbolLine = value;
            }
		}

        /// <summary>
        /// 资源对象
        /// </summary>
        public SuperMap.Data.Resources Resources
        {
            get
            {
                return this.m_symbolLineDecorationControl.Resources;
            }
            set
            {
                this.m_symbolLineDecorationControl.Resources = value;
            }
        }

        /// <summary>
        /// 线型
        /// </summary>
        public SuperMap.Data.SymbolType LineType 
        {
            get
            {
                return this.m_symbolLineDecorationControl.LineType;
            }
            set
            {
                this.m_symbolLineDecorationControl.LineType = value;
            }
		}

        public List<SuperMap.Data.Symbol> RecentMarkers
        {
            get
            {
                return this.m_recentMarkers;
            }
        }
		#endregion
		
        #region 构造函数
        public SymbolLine3DDecorationForm()
		{			
			InitializeComponent();
			// Must run after InitializeComponent, because it overwrites the texts of buttons that
			// exist only after that call.
			InitializeReousrces();
            this.m_recentMarkers = new List<Symbol>();
            // Subscribed after InitializeComponent has created the control.
            this.m_symbolLineDecorationControl.PropertyChanged += new EventHandler(m_symbolLineDecorationControl_PropertyChanged);
        }
        #endregion
		
        #region 方法
        private void InitializeReousrces()
		{			
			this.Text = SuperMap.UI.Properties.StringResources.String_SymbolLineEditor_KnotSymbol;	
			m_buttonOK.Text = SuperMap.UI.Properties.StringResources.String_Button_OK;
			m_buttonCancel.Text = SuperMap.UI.Properties.StringResources.String_Button_Cancel;
		}

        /// <summary>
        /// deal with propertychanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_symbolLineDecorationControl_PropertyChanged(object sender, EventArgs e)
        {
            this.OnProPertyChanged();
        }

        private void Reset()
        {
            // Does nothing when there is no line or no snapshot.
            if (this.m_symbolLineDecorationControl.SymbolLine == null || this.m_oldSymbolLine == null)
            {
                return;
            }
            // Only these five decoration positions are restored; other properties of the line are
            // left as edited.
            this.m_symbolLineDecorationControl.SymbolLine.SetDecoration(DecorationPositionType.Start, this.m_oldSymbolLine.GetDecoration(DecorationPositionType.Start));
            this.m_symbolLineDecorationControl.SymbolLine.SetDecoration(DecorationPositionType.Middle, this.m_oldSymbolLine.GetDecoration(DecorationPositionType.Middle));
            this.m_symbolLineDecorationControl.SymbolLine.SetDecoration(DecorationPositionType.End, this.m_oldSymbolLine.GetDecoration(DecorationPositionType.End));
            this.m_symbolLineDecorationControl.SymbolLine.SetDecoration(DecorationPositionType.LeftVertical, this.m_oldSymbolLine.GetDecoration(DecorationPositionType.LeftVertical));
            this.m_symbolLineDecorationControl.SymbolLine.SetDecoration(DecorationPositionType.RightVertical, this.m_oldSymbolLine.GetDecoration(DecorationPositionType.RightVertical));
        }

        private void OnProPertyChanged()
        {
            if (this.m_propertyChanged != null)
            {
                this.m_propertyChanged(this, new EventArgs());
            }
        }
        #endregion
		
        #region 事件响应
        private void m_buttonOK_Click(object sender, System.EventArgs e)
		{
			// OK keeps the edits and does not reset anything.
			this.DialogResult = DialogResult.OK;
		}

		private void m_buttonCancel_Click(object sender, System.EventArgs e)
		{
            // Resets first so that listeners notified next see the restored decorations.
            this.Reset();
            this.OnProPertyChanged();
            this.DialogResult = DialogResult.Cancel;
		}
        #endregion
		
        #region 清理资源
        protected override void Dispose( bool disposing )
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}
        #endregion
		
		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.m_buttonOK = new System.Windows.Forms.Button();
			this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_symbolLineDecorationControl = new SymbolLineDecorationControl();
			this.SuspendLayout();			
			//
			// m_buttonOK			
			//
			this.m_buttonOK.Location = new System.Drawing.Point(208, 168);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 0;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			//
			// m_buttonCancel			
			//
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(289, 168);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 1;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new EventHandler(this.m_buttonCancel_Click);
            //
            // m_symbolLineDecorationControl
            //
            this.m_symbolLineDecorationControl.LineType = SuperMap.Data.SymbolType.Line;
            this.m_symbolLineDecorationControl.Location = new System.Drawing.Point(12, 12);
            this.m_symbolLineDecorationControl.Name = "m_symbolLineDecorationControl";
            this.m_symbolLineDecorationControl.Resources = null;
            this.m_symbolLineDecorationControl.Size = new System.Drawing.Size(350, 150);
            this.m_symbolLineDecorationControl.SymbolLine = null;
            this.m_symbolLineDecorationControl.TabIndex = 2;
            //
            // SymbolLine3DDecorationForm
            //
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(375, 199);
            this.Controls.Add(this.m_symbolLineDecorationControl);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SymbolLine3DDecorationForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SymbolLine3DDecorationForm";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
