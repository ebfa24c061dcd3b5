/*
 * A user control that puts a toolbar above a SymbolLine3DBaseTree so the user can add, delete and
 * reorder the tree's nodes. Each toolbar click calls one tree method and then recomputes which
 * buttons are enabled from the selected node's index and the node count. The tree's key, selection
 * and item-type events are subscribed when the window handle is created and unsubscribed when it
 * is destroyed or the control is disposed. Those events are re-raised with this control as sender.
 * SymbolLine, Resources and SelectNode simply forward to the tree.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI.Properties;
using SuperMap.Data;

namespace SuperMap.UI
{
	internal class SymbolLine3DBaseControl : UserControl
	{
		/// <summary>
		/// 删除点事件
		/// </summary>
		public event EventHandler NodeDeleted;				
		/// <summary>
		/// 之前选中
		/// </summary>
		public event TreeViewCancelEventHandler BeforeSelect;
		/// <summary>
		/// 之后选中
		/// </summary>
		public event TreeViewEventHandler AfterSelect;
		/// <summary>
		/// 子元素类型改变事件
		/// </summary>
		public event SymbolItemTypeChangedEventHandler SymbolItemTypeChanged;	

		private SymbolLine3DBaseTree m_symbolLine3DBaseTree;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton toolStripButtonDel;
		private System.Windows.Forms.ToolStripButton toolStripButtonCreate;
		private System.Windows.Forms.ToolStripButton toolStripButtonTop;
		private System.Windows.Forms.ToolStripButton toolStripButtonUp;
		private System.Windows.Forms.ToolStripButton toolStripButtonDown;
		private System.Windows.Forms.ToolStripButton toolStripButtonBottom;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;

		public SymbolLine3DBaseControl()
		{
			InitializeComponent();
			InitializeResources();
            // Must follow InitializeComponent, which creates the toolbar; it rescales the
            // toolbar's icon size for the current DPI.
            this.toolStrip.ImageScalingSize = ObjectsToolkit.GetHighDPISize(this.toolStrip.ImageScalingSize);
			// Tree events are attached per window handle rather than here, so they exist only
			// while the handle does and are removed again by the HandleDestroyed handler.
			this.HandleCreated += new System.EventHandler(SymbolLine3DBaseControl_HandleCreated);
			this.HandleDestroyed += new System.EventHandler(SymbolLine3DBaseControl_HandleDestroyed);
		}

		#region  属性
		/// <summary>
		/// 获取或者设置点的集合
		/// </summary>
		public SuperMap.Data.SymbolLine SymbolLine
		{
			get
			{
				return this.m_symbolLine3DBaseTree.SymbolLine;
			}
			set
			{
                this.m_symbolLine3DBaseTree.SymbolLine = value;
                // A new line can change the node count and selection, so button states are
                // recomputed right away.
                SetToolStripButtonsEnable();
			}
		}
		/// <summary>
		/// 获取或者设置资源
		/// </summary>
		public SuperMap.Data.Resources Resources
		{
			get
			{
				return this.m_symbolLine3DBaseTree.Resources;
			}
			set
			{
				this.m_symbolLine3DBaseTree.Resources = value;
			}
		}
		/// <summary>
		/// 获取或者设置选中的结点
		/// </summary>
		public TreeNode SelectNode
		{
			get
			{
				return this.m_symbolLine3DBaseTree.SelectedNode;
			}
			set
			{
				this.m_symbolLine3DBaseTree.SelectedNode = value;
			}
		}
		/// <summary>
		/// 获取SymbolTree
		/// </summary>
		public SymbolLine3DBaseTree TreeView
		{
			get
			{
				return this.m_symbolLine3DBaseTree;
			}
		}
		#endregion 属性
		
		#region//初始化
		private void InitializeComponent()
		{
			this.m_symbolLine3DBaseTree = new SuperMap.UI.SymbolLine3DBaseTree();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonCreate = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDel = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonTop = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonUp = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDown = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonBottom = new System.Windows.Forms.ToolStripButton();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonCreate,
            this.toolStripButtonDel,
            this.toolStripSeparator,
            this.toolStripButtonTop,
            this.toolStripButtonUp,
            this.toolStripButtonDown,
            this.toolStripButtonBottom});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(200, 25);
			this.toolStrip.Dock = System.Windows.Forms.DockStyle.Top;
			this.toolStrip.TabIndex = 0;
			this.toolStrip.Text = "toolStrip";
			// 
			// toolStripButtonCreate
			// 
			this.toolStripButtonCreate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCreate.Image = global::SuperMap.UI.Properties.ControlsResources.Image_Add;
			this.toolStripButtonCreate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonCreate.Name = "toolStripButtonCreate";
			this.toolStripButtonCreate.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonCreate.Click += new System.EventHandler(this.toolStripButtonCreate_Click);
			// 
			// toolStripButtonDel
			// 
			this.toolStripButtonDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDel.Image = global::SuperMap.UI.Properties.ControlsResources.Image_Remove;
			this.toolStripButtonDel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonDel.Name = "toolStripButtonDel";
			this.toolStripButtonDel.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonDel.Click += new System.EventHandler(this.toolStripButtonDel_Click);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = "toolStripSeparator";
			this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonTop
			// 
			this.toolStripButtonTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTop.Image = global::SuperMap.UI.Properties.ControlsResources.Image_MoveToTop;
			this.toolStripButtonTop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonTop.Name = "toolStripButtonTop";
			this.toolStripButtonTop.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonTop.Click += new System.EventHandler(this.toolStripButtonTop_Click);
			// 
			// toolStripButtonUp
			// 
			this.toolStripButtonUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUp.Image = global::SuperMap.UI.Properties.ControlsResources.Image_MoveUp;
			this.toolStripButtonUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonUp.Name = "toolStripButtonUp";
			this.toolStripButtonUp.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonUp.Click += new System.EventHandler(this.toolStripButtonUp_Click);
			// 
			// toolStripButtonDown
			// 
			this.toolStripButtonDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDown.Image = global::SuperMap.UI.Properties.ControlsResources.Image_MoveDown;
			this.toolStripButtonDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonDown.Name = "toolStripButtonDown";
			this.toolStripButtonDown.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonDown.Click += new System.EventHandler(this.toolStripButtonDown_Click);
			// 
			// toolStripButtonBottom
			// 
			this.toolStripButtonBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBottom.Image = global::SuperMap.UI.Properties.ControlsResources.Image_MoveToBottom;
			this.toolStripButtonBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonBottom.Name = "toolStripButtonBottom";
			this.toolStripButtonBottom.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonBottom.Click += new System.EventHandler(this.toolStripButtonBottom_Click);
			// 
			// m_symbolChildrenTree
			// 
			this.m_symbolLine3DBaseTree.AllowDrop = true;
			this.m_symbolLine3DBaseTree.Anchor = (System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.m_symbolLine3DBaseTree.FullRowSelect = true;
			this.m_symbolLine3DBaseTree.HotTracking = true;
			this.m_symbolLine3DBaseTree.ItemHeight = 35;
			this.m_symbolLine3DBaseTree.Location = new System.Drawing.Point(0, 25);
			this.m_symbolLine3DBaseTree.Name = "m_symbolChildrenTree";
			this.m_symbolLine3DBaseTree.ShowLines = false;
			this.m_symbolLine3DBaseTree.ShowPlusMinus = false;
			this.m_symbolLine3DBaseTree.ShowRootLines = false;
			this.m_symbolLine3DBaseTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_symbolLine3DBaseTree.TabIndex = 2;
			// 
			// SymbolChildrenControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_symbolLine3DBaseTree);
			this.Controls.Add(this.toolStrip);
			this.Name = "SymbolChildrenControl";
			this.Size = new System.Drawing.Size(200, 300);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		/// <summary>
		/// Because the buttons display images only, these localized texts appear as each button's
		/// tooltip by default.
		/// </summary>
		private void InitializeResources()
		{
            this.toolStripButtonCreate.Text = StringResources.String_Add;
			this.toolStripButtonDel.Text = StringResources.String_Remove;
            this.toolStripButtonTop.Text = StringResources.String_Move_First;
            this.toolStripButtonUp.Text = StringResources.String_MoveUp;
            this.toolStripButtonDown.Text = StringResources.String_MoveDown;
            this.toolStripButtonBottom.Text = StringResources.String_Move_Last;

		}
		#endregion//初始化

		#region//private


		//向上移动
		private void toolStripButtonUp_Click(object sender, System.EventArgs e)
		{
			// Every reorder handler calls the tree first and then refreshes the buttons, because
			// the selected node's index has changed.
			this.m_symbolLine3DBaseTree.SelectNodeMoveUp();
            SetToolStripButtonsEnable();
		}
		//移动到顶
		private void toolStripButtonTop_Click(object sender, System.EventArgs e)
		{
            this.m_symbolLine3DBaseTree.SelectNodeMoveToTop();
            SetToolStripButtonsEnable();
		}
		//向下移动
		private void toolStripButtonDown_Click(object sender, System.EventArgs e)
		{
            this.m_symbolLine3DBaseTree.SelectNodeMoveDown();
            SetToolStripButtonsEnable();
		}
		//移动到底
		private void toolStripButtonBottom_Click(object sender, System.EventArgs e)
		{
			this.m_symbolLine3DBaseTree.SelectNodeMoveToBottom();
            SetToolStripButtonsEnable();
		}
		//新建
		private void toolStripButtonCreate_Click(object sender, System.EventArgs e)
		{
			this.m_symbolLine3DBaseTree.Create();
            SetToolStripButtonsEnable();
		}

		//删除
		private void toolStripButtonDel_Click(object sender, System.EventArgs e)
		{
            // The tree performs the deletion; the steps below then update the buttons and notify
            // listeners of the new state.
            this.m_symbolLine3DBaseTree.SelectNodeDelete();
            SetToolStripButtonsEnable();
            // If the deletion left nothing selected, listeners receive an AfterSelect with a null
            // node so they can treat the selection as empty.
            if (this.m_symbolLine3DBaseTree.SelectedNode == null)
            {
                TreeViewEventArgs args1 = new TreeViewEventArgs(null);
                OnAfterSelect(args1);
            }
            // Raised last, after button states and selection notifications are settled; it passes
            // on the click's EventArgs unchanged.
            OnNodeDeleted(e);
		}
		private void SymbolLine3DBaseControl_HandleDestroyed(object sender, System.EventArgs e)
		{
			UnRegeditEvent();

		}

		private void SymbolLine3DBaseControl_HandleCreated(object sender, System.EventArgs e)
		{
			RegeditEvent();
		}
		/// <summary>
		/// Pairs with UnRegeditEvent. Since HandleDestroyed unsubscribes before any handle
		/// recreation subscribes again, handlers are not attached twice.
		/// </summary>
		private void RegeditEvent()
		{
			this.m_symbolLine3DBaseTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_symbolLine3DBaseTree_KeyDown);
			this.m_symbolLine3DBaseTree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_symbolLine3DBaseTree_BeforeSelect);
			this.m_symbolLine3DBaseTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_symbolLine3DBaseTree_AfterSelect);
			this.m_symbolLine3DBaseTree.SymbolItemTypeChanged += new SymbolItemTypeChangedEventHandler(this.m_symbolLine3DBaseTree_SymbolItemTypeChanged);

		}
		private void UnRegeditEvent()
		{
			this.m_symbolLine3DBaseTree.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.m_symbolLine3DBaseTree_KeyDown);
			this.m_symbolLine3DBaseTree.BeforeSelect -= new System.Windows.Forms.TreeViewCancelEventHandler(this.m_symbolLine3DBaseTree_BeforeSelect);
			this.m_symbolLine3DBaseTree.AfterSelect -= new System.Windows.Forms.TreeViewEventHandler(this.m_symbolLine3DBaseTree_AfterSelect);
			this.m_symbolLine3DBaseTree.SymbolItemTypeChanged -= new SymbolItemTypeChangedEventHandler(this.m_symbolLine3DBaseTree_SymbolItemTypeChanged);
		}
		
		/// <summary>
		/// Lets the Delete key follow the same path as the delete button, but only when a node is
		/// selected, so an empty tree is never acted on.
		/// </summary>
		private void m_symbolLine3DBaseTree_KeyDown(object sender, KeyEventArgs e)
		{
			//按键delete的作用
			if(e.KeyData == Keys.Delete && this.m_symbolLine3DBaseTree.Nodes.Count > 0 &&
				this.m_symbolLine3DBaseTree.SelectedNode != null )
			{
				// The KeyEventArgs is passed as plain EventArgs, so NodeDeleted listeners receive
				// the key event's arguments here.
				this.toolStripButtonDel_Click(sender,e);
			}
		}

		private void m_symbolLine3DBaseTree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			// Forwarding the same TreeViewCancelEventArgs means a listener that sets Cancel also
			// cancels the tree's selection change.
			this.OnBeforeSelect(e);
		}

		private void m_symbolLine3DBaseTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
            // Buttons are refreshed before forwarding so AfterSelect listeners see up-to-date
            // enabled states.
            SetToolStripButtonsEnable();
            this.OnAfterSelect(e);
		}

		private void m_symbolLine3DBaseTree_SymbolItemTypeChanged(object sender, SymbolItemTypeChangedEventArgs e)
		{
			if(this.SymbolItemTypeChanged != null)
			{
				// Re-raised with this control, not the tree, as sender; the event arguments pass
				// through unchanged.
				this.SymbolItemTypeChanged(this,e);
			}
		}

		private void OnAfterSelect(TreeViewEventArgs e)
		{
			if(this.AfterSelect != null)
			{
				this.AfterSelect(this,e);
			}
		}

		private void OnBeforeSelect(TreeViewCancelEventArgs e)
		{
			if(this.BeforeSelect != null)
			{
				this.BeforeSelect(this,e);
			}
		}
		
		private void OnNodeDeleted(EventArgs e)
		{
			if(this.NodeDeleted != null)
			{
				this.NodeDeleted(this,e);
			}
		}

        /// <summary>
        /// Derives every button's state from the selection. Example: with 4 nodes and index 3
        /// selected, (4-1)-3 = 0, so Bottom and Down are disabled, while Top and Up are enabled
        /// because 3 &gt; 0. With a single node, only Delete is enabled. With no selection, all
        /// five buttons are disabled.
        /// </summary>
        private void SetToolStripButtonsEnable()
        {
            if (this.m_symbolLine3DBaseTree.SelectedNode != null && this.m_symbolLine3DBaseTree.SelectedNode.Index >= 0)
            {
                this.toolStripButtonDel.Enabled = true;
                int selectedNodeIndex = this.m_symbolLine3DBaseTree.SelectedNode.Index;
                int count = this.m_symbolLine3DBaseTree.Nodes.Count;
                this.toolStripButtonBottom.Enabled = (count - 1) - selectedNodeIndex > 0;
                this.toolStripButtonDown.Enabled = (count - 1) - selectedNodeIndex > 0;
                this.toolStripButtonTop.Enabled = selectedNodeIndex > 0;
                this.toolStripButtonUp.Enabled = selectedNodeIndex > 0;
            }
            else
            {
                this.toolStripButtonBottom.Enabled = false;
                this.toolStripButtonDel.Enabled = false;
                this.toolStripButtonDown.Enabled = false;
                this.toolStripButtonTop.Enabled = false;
                this.toolStripButtonUp.Enabled = false;

            }
        }

        /// <summary>
        /// The null check makes repeated Dispose calls skip teardown. HandleDestroyed is detached
        /// first because base.Dispose may destroy the handle; the handler would then call
        /// UnRegeditEvent on a tree field already set to null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_symbolLine3DBaseTree != null)
            {
                this.HandleDestroyed -= new System.EventHandler(SymbolLine3DBaseControl_HandleDestroyed);
                UnRegeditEvent();
                this.m_symbolLine3DBaseTree.Dispose();
                this.m_symbolLine3DBaseTree = null;
            }
            base.Dispose(disposing);
        }
		#endregion//private
	}

}
