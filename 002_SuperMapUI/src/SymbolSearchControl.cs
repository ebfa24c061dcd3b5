/*
 * A search box with one toggle button. It performs no search itself: it only tracks whether a
 * search is running and tells listeners when to start and stop. Pressing Enter or clicking the
 * button while idle shows the Stop caption and a marquee bar, then raises SearchingStart;
 * listeners read Filter for the typed expression. Pressing again, any visibility change, or an
 * external call to OnSearchingStop raises SearchingStop and restores the idle state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI.Properties;
namespace SuperMap.UI
{
    internal class SymbolSearchControl : UserControl
    {
        /// <summary>
        /// 搜索开始触发的事件
        /// </summary>
        public event EventHandler SearchingStart;
        /// <summary>
        /// 搜索停止触发的事件
        /// </summary>
        public event EventHandler SearchingStop;
        /// <summary>
        /// Decides whether the next button press or Enter starts a search or stops one.
        /// </summary>
        private bool _isSearching;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelExpression;
        private System.Windows.Forms.TextBox textBoxExpression;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.ProgressBar progressBar1;

        /// <summary>
        /// Returns the raw text box contents, which may be empty; no validation is done here.
        /// </summary>
        public string Filter
        {
            get { return textBoxExpression.Text; }
        }

        /// <summary>
        /// <para>构造SymbolSearchControl</para>
        /// </summary>
        public SymbolSearchControl()
        {
            InitializeComponent();
            //本地化资源
            labelExpression.Text = StringResources.String_SymbolSearch_ExpressionLabel;  
            //设置按钮和进度条的初始状态
            ResetControlState();
            //挂靠事件
            this.VisibleChanged += new EventHandler(SymbolSearchControl_VisibleChanged);
            // Enter goes through the same toggle as a button click, so it also stops a running
            // search.
            textBoxExpression.KeyDown += new KeyEventHandler(textBoxExpression_KeyDown);
        }
        /// <summary>
        /// <para>文本框的按键事件，捕捉回车按键事件</para>
        /// </summary>
        /// <param name="sender">触发事件的源对象</param>
        /// <param name="e">与事件相关的数据</param>
        void textBoxExpression_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Return)
            {
                //响应搜索按钮
                DoButtonSearchClick();
            }
        }

        private void OnSearchingStart()
        {
            //通知外界搜索开始
            if (SearchingStart != null)
            {
                SearchingStart(this, new EventArgs());
            }
        }
        /// <summary>
        /// Specifed the dialog indicate that the searching is stopped
        /// </summary>
        internal void OnSearchingStop()
        {
            //通知外界搜索将要停止
            if (SearchingStop != null)
            {
                SearchingStop(this, new EventArgs());
            }

            // The reset runs after listeners are notified. During SearchingStop handlers the
            // button still reads Stop and the control still counts as searching.
            ResetControlState();
        }

        private void SymbolSearchControl_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding or reshowing the control while a search runs stops it, so no search continues
            // unseen.
            if (_isSearching)
            {
                //停止搜索
                OnSearchingStop();
            }         
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            DoButtonSearchClick();
        }
        /// <summary>
        /// 搜索按钮触发事件的响应函数
        /// </summary>
        private void DoButtonSearchClick()
        {
            // A second press acts as Stop and does not start a new search.
            if (_isSearching)
            {
                OnSearchingStop();
                return;
            }
            //改成“停止”，便于用户中断搜索
            buttonSearch.Text = StringResources.String_Stop;
            //显示进度条
            progressBar1.Visible = true;
            //当前状态为搜索中
            _isSearching = true;

            // The state is set before listeners are notified. A SearchingStart handler that calls
            // OnSearchingStop therefore resets the control correctly.
            OnSearchingStart();
        }
        /// <summary>
        /// 设置按钮和进度条的初始状态
        /// </summary>
        private void ResetControlState()
        {
            buttonSearch.Text = StringResources.String_Search;
            progressBar1.Visible = false;
            _isSearching = false;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a one-column table of four rows: the label, the text box, a fixed 100-pixel row
        /// for the progress bar, and a fixed 32-pixel row for the button.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelExpression = new System.Windows.Forms.Label();
            this.textBoxExpression = new System.Windows.Forms.TextBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.progressBar1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelExpression, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxExpression, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonSearch, 0, 3);
            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(15, 20);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(115, 185);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.BackColor = System.Drawing.SystemColors.Window;
            this.progressBar1.Location = new System.Drawing.Point(10, 141);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(95, 12);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 1;
            this.progressBar1.Visible = false;
            // 
            // labelExpression
            // 
            this.labelExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelExpression.AutoSize = true;
            this.labelExpression.Location = new System.Drawing.Point(10, 5);
            this.labelExpression.Margin = new System.Windows.Forms.Padding(10, 5, 5, 5);
            this.labelExpression.Name = "labelExpression";
            this.labelExpression.Size = new System.Drawing.Size(100, 12);
            this.labelExpression.TabIndex = 0;
            this.labelExpression.Text = "Expression:";
            // 
            // textBoxExpression
            // 
            this.textBoxExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExpression.Location = new System.Drawing.Point(10, 27);
            this.textBoxExpression.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.textBoxExpression.Name = "textBoxExpression";
            this.textBoxExpression.Size = new System.Drawing.Size(95, 21);
            this.textBoxExpression.TabIndex = 1;
            // 
            // buttonSearch
            // 
            this.buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSearch.Location = new System.Drawing.Point(35, 157);
            this.buttonSearch.Margin = new System.Windows.Forms.Padding(5, 4, 5, 5);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(75, 23);
            this.buttonSearch.TabIndex = 2;
            this.buttonSearch.Text = "Search";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // SymbolSearchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SymbolSearchControl";
            this.Size = new System.Drawing.Size(150, 250);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
