/*
 * A user control for choosing the 3D marker symbol that a line symbol uses as its model, with a
 * settings panel for that line below the list. Setting Resources collects every Marker3D symbol
 * into one list for a virtual-mode list view. Inline-library markers come first, then
 * marker-library markers, and the count from each source is kept for grouping. Setting
 * SymbolLineBase hands the line to the settings panel and selects the list item matching its Code.
 * Picking, importing or creating a marker stores an inline-library ID in the line's Code, records
 * IDs this control added in AddedToLibraryIDs, and raises PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using ControlsResources = SuperMap.UI.Properties.ControlsResources;
using StringResources = SuperMap.UI.Properties.StringResources;

namespace SuperMap.UI
{
	internal class SymbolLine3DModelSelect : UserControl
	{
		private Resources m_resources;
		private SymbolLineBase m_symbolLineBase;
		private List<Symbol> m_symbols;
		private SymbolGroup m_symbolGroup;
		/// <summary>
		/// Maps a marker-library symbol ID to the inline-library ID its copy was added under, so a
		/// second pick reuses the copy and Reset can map a line's Code back to the original list
		/// item.
		/// </summary>
		private Dictionary<int, int> m_selectedIDs;
		/// <summary>
		/// True only while a newly added inline symbol is being selected from code, so the
		/// selection handler keeps the raised ID instead of copying the symbol.
		/// </summary>
		private bool m_isNewAdded;
		/// <summary>
		/// IDs of the symbols this control added to the inline marker library, in the order they
		/// were added.
		/// </summary>
		private List<int> m_addedToLibraryIDs;
		/// <summary>
		/// True while SymbolLineBase is being applied, so the selection made by Reset does not
		/// write back to the line's Code or raise PropertyChanged.
		/// </summary>
		private bool m_isInitilize;
		/// <summary>
		/// Number of Marker3D symbols per source, in list order, passed to the list view on Load to
		/// group the items; a source with no markers gets no entry.
		/// </summary>
		private Dictionary<MarkerResourceSource, int> m_dicGroups;
		private IContainer components;
		private Panel m_panelListView;
		private Panel m_panelSetting;
		private SymbolMarkerListView m_symbolMarker3DListView;
		private SymbolLine3DModelSetting m_symbolLine3DModelSetting;
		private ToolStrip m_toolStrip;
		private ToolStripButton m_toolStripButtonImportMarker3D;
		private ToolStripButton m_toolStripButtonCreateMarker3D;
		private GroupBox m_groupBoxSymbolList;

		public event EventHandler PropertyChanged;

		public Resources Resources
		{
			get
			{
				return this.m_resources;
			}
			set
			{
				// These are cleared even when value is null, in which case m_resources keeps its
				// previous value and the selection map is left as it was.
				this.m_symbols.Clear();
				this.m_addedToLibraryIDs.Clear();
				this.m_symbolGroup = null;

				if (value != null)
				{
					this.m_resources = value;
					this.m_selectedIDs.Clear();
					this.m_dicGroups.Clear();
					// Inline markers are collected first so they fill the front of the list. For
					// example, 3 inline and 5 library markers give counts 3 then 8, and groups
					// {InlineMarkerLib: 3, MarkerLibrary: 5}.
					this.GetSymbolMarker3D(this.m_resources.LineLibrary.InlineMarkerLib.RootGroup);
					int num = this.m_symbols.Count;

					if (num > 0)
					{
						this.m_dicGroups.Add(MarkerResourceSource.InlineMarkerLib, num);
					}

					this.GetSymbolMarker3D(this.m_resources.MarkerLibrary.RootGroup);
					int num2 = this.m_symbols.Count;

					if (num2 > num)
					{
						this.m_dicGroups.Add(MarkerResourceSource.MarkerLibrary, num2 - num);
					}

					this.m_symbolMarker3DListView.SymbolList = this.m_symbols;
				}
			}
		}

		public SymbolLineBase SymbolLineBase
		{
			get
			{
				return this.m_symbolLineBase;
			}
			set
			{
				// The flag brackets Reset so the handler for the list view's selection event
				// ignores the selection it triggers.
				this.m_isInitilize = true;
				this.m_symbolLineBase = value;
				this.Reset();
				this.m_isInitilize = false;
			}
		}

		public int OriginSelID
		{
			get
			{
				return this.m_symbolMarker3DListView.OriginSelID;
			}
			set
			{
				this.m_symbolMarker3DListView.OriginSelID = value;
			}
		}

		public List<int> AddedToLibraryIDs
		{
			get
			{
				return this.m_addedToLibraryIDs;
			}
		}

		public SymbolLine3DModelSelect()
		{
			this.InitializeComponent();
			this.InitializeResources();

			this.m_isInitilize = false;

			this.m_resources = null;
			this.m_symbolLineBase = null;
			this.m_symbols = new List<Symbol>();
			this.m_symbolGroup = null;
			this.m_selectedIDs = new Dictionary<int, int>();
			this.m_isNewAdded = false;
			this.m_addedToLibraryIDs = new List<int>();

			// In virtual mode the list view holds no items itself and asks RetrieveVirtualItem for
			// each one by index.
			m_symbolMarker3DListView.View = View.LargeIcon;
			m_symbolMarker3DListView.BringToFront();
			m_symbolMarker3DListView.UseCompatibleStateImageBehavior = false;
			m_symbolMarker3DListView.VirtualMode = true;
			m_symbolMarker3DListView.HideSelection = false;

			m_dicGroups = new Dictionary<MarkerResourceSource, int>();

			this.Load += new EventHandler(SymbolLine3DModelSelect_Load);
			this.m_symbolLine3DModelSetting.PropertyChanged += new EventHandler(m_symbolLine3DModelSetting_PropertyChanged);
			m_symbolMarker3DListView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(m_symbolMarker3DListView_RetrieveVirtualItem);
			m_symbolMarker3DListView.SymbolIDChanged += new SymbolIDChangedEventHandler(m_symbolMarker3DListView_SymbolIDChanged);

			// Scales the toolbar image size for the current screen DPI.
			this.m_toolStrip.ImageScalingSize = ObjectsToolkit.GetHighDPISize(this.m_toolStrip.ImageScalingSize);
		}

		private void InitializeResources()
		{
			this.m_groupBoxSymbolList.Text = StringResources.String_ModelList;
			this.m_toolStripButtonCreateMarker3D.Text = StringResources.String_ImportModel;
			this.m_toolStripButtonImportMarker3D.Text = StringResources.String_ImportMarker3D;
			this.m_toolStripButtonCreateMarker3D.Image = ControlsResources.Image_CreateSymbolMarker3D;
			this.m_toolStripButtonImportMarker3D.Image = ControlsResources.Image_ImportSymbolMarker3D;
		}

		private void ResetSelectedItem(int selID)
		{
			if (m_symbolMarker3DListView != null)
			{
				m_symbolMarker3DListView.ResetSelectedItem(selID);
			}
		}

		private void OnPropertyChanged()
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Passes the line to the settings panel, then selects the list item whose symbol matches
		/// the line's Code; a null line leaves the selection unchanged.
		/// </summary>
		private void Reset()
		{
			this.m_symbolLine3DModelSetting.SymbolLineBase = this.m_symbolLineBase;

			if (this.m_symbolLineBase != null)
			{
				int num = this.m_symbolLineBase.Code;

				// If the Code is an inline copy of a marker-library symbol, the original's item is
				// selected instead. For example, with the map {42: 15} and Code 15, item 42 is
				// selected.
				if (m_selectedIDs.ContainsValue(num))
				{
					foreach (int key in m_selectedIDs.Keys)
					{
						if (m_selectedIDs[key] == num)
						{
							num = key;
							break;
						}
					}
				}

				this.ResetSelectedItem(num);
			}
		}

		private void SymbolLine3DModelSelect_Load(object sender, System.EventArgs e)
		{
			// Groups are built from m_dicGroups as it stands at Load, so Resources should be set
			// before the control loads.
			this.m_symbolMarker3DListView.RefreshList(this.m_dicGroups);
		}

		private void m_symbolMarker3DListView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			// Supplies the item the virtual list view asked for from the list view's own prepared
			// items.
			e.Item = m_symbolMarker3DListView.ListViewItems[e.ItemIndex];
		}

		private void m_symbolLine3DModelSetting_PropertyChanged(object sender, System.EventArgs e)
		{
			this.OnPropertyChanged();
		}

		/// <summary>
		/// Turns the user's pick into an inline-library ID and stores it in the line's Code. It
		/// acts only outside initialization, with a line set and a non-negative ID.
		/// </summary>
		private void m_symbolMarker3DListView_SymbolIDChanged(object sender, SymbolIDChangedEventArgs e)
		{
			if (!this.m_isInitilize && (this.m_symbolLineBase != null) && e.SymbolID > -1)
			{
				int symbolID = e.SymbolID;

				if (!this.m_isNewAdded)
				{
					SymbolMarker3D newMarker = null;

					if (m_symbolMarker3DListView.SelectedIndices.Count > 0)
					{
						Symbol selectedSymbol = m_symbolMarker3DListView.GetSelectedSymbolByItemIndex(m_symbolMarker3DListView.SelectedIndices[0]);

						if (selectedSymbol != null)
						{
							symbolID = selectedSymbol.ID;

							// A symbol already in the inline library is used under its own ID.
							if (selectedSymbol.Library.Equals(this.Resources.LineLibrary.InlineMarkerLib))
							{
								SymbolMarker3D marker3D = this.Resources.LineLibrary.InlineMarkerLib.FindSymbol(symbolID) as SymbolMarker3D;
								marker3D.GetGeoModel();
							}
							else if (!m_selectedIDs.ContainsKey(symbolID))
							{
								// The first pick of a marker-library symbol copies it into the
								// inline library.
								newMarker = this.Resources.MarkerLibrary.FindSymbol(symbolID) as SymbolMarker3D;
								newMarker.GetGeoModel();

								SymbolMarker3D editLineSymbol = null;
								int availableID = Resources.LineLibrary.InlineMarkerLib.GetAvailableIDGreaterThanNine();

								// If the next available ID differs from the source ID, a copy is
								// given that ID. Otherwise the library's own symbol object is
								// added.
								if (availableID != symbolID)
								{
									editLineSymbol = new SymbolMarker3D(newMarker);
									editLineSymbol.SetID(availableID, false);
								}
								else
								{
									editLineSymbol = newMarker;
								}

								if (editLineSymbol != null)
								{
									// Add returns the ID the symbol actually received, and that ID
									// is recorded and later stored as the line's Code.
									symbolID = this.Resources.LineLibrary.InlineMarkerLib.Add(editLineSymbol);
									m_selectedIDs.Add(selectedSymbol.ID, symbolID);
									m_addedToLibraryIDs.Add(symbolID);
								}
							}
							else
							{
								// The symbol was copied earlier, so its existing inline ID is
								// reused.
								symbolID = m_selectedIDs[selectedSymbol.ID];
							}
						}
					}
				}

				this.m_symbolLineBase.Code = symbolID;
				this.OnPropertyChanged();
			}
		}

		/// <summary>
		/// Loads a marker library file into temporary Resources and lets the user choose Marker3D
		/// symbols. Each chosen symbol is rebuilt from its thumbnail and model under a fresh inline
		/// ID, then added to the list and selected.
		/// </summary>
		private void m_toolStripButtonImportMarker3D_Click(object sender, System.EventArgs e)
		{
			try
			{
				Resources resources = new Resources();
				SymbolType symbolType = SymbolType.Marker3D;
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Multiselect = false;
				openFileDialog.Title = StringResources.String_ImportSymbolMarkerFromMarkerLibary;
				openFileDialog.Filter = StringResources.String_MarkerLibrary_Filter;

				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					if (resources.MarkerLibrary != null)
					{
						if (resources.MarkerLibrary.FromFile(openFileDialog.FileName))
						{
							List<Symbol> symbols = null;
							// The loop reads symbols by the same index as selectedIDs, so both
							// lists are taken to be the same length.
							List<int> selectedIDs = SymbolLibraryDialog.ShowDialogSelectingSymbol(this.ParentForm.Location, resources, symbolType, out symbols, new JudgeSymbolType(SymbolType.Marker3D), DoubleClickAction.OK);

							int selectedCount = selectedIDs.Count;
							SymbolMarker3D symbol = null;
							int newID = -1;

							for (int i = 0; i < selectedCount; i++)
							{
								symbol = symbols[i] as SymbolMarker3D;

								if (symbol != null)
								{
									int availableID = this.Resources.LineLibrary.InlineMarkerLib.GetAvailableIDGreaterThanNine();
									SymbolMarker3D newSymbol = new SymbolMarker3D(symbol.GetThumbnail(), symbol.GetGeoModel());
									newSymbol.Name = symbol.Name;
									newSymbol.SetID(availableID, false);
									newID = this.Resources.LineLibrary.InlineMarkerLib.Add(newSymbol);

									if (newID >= 0)
									{
										Symbol newAddedSymbol = this.m_resources.LineLibrary.InlineMarkerLib.FindSymbol(newID);

										// A symbol without a name is named after its ID, written
										// as text in the current culture.
										if (string.IsNullOrEmpty(newAddedSymbol.Name))
										{
											newAddedSymbol.Name = newID.ToString(System.Globalization.CultureInfo.CurrentCulture);
										}

										this.m_symbolMarker3DListView.AddItem(newAddedSymbol, MarkerResourceSource.NewAdd);
										// The flag makes the selection handler store newID as the
										// Code directly rather than treating it as a
										// marker-library pick.
										this.m_isNewAdded = true;
										this.m_symbolMarker3DListView.ResetSelectedItem(newID);
										this.m_isNewAdded = false;
										this.m_addedToLibraryIDs.Add(newID);
									}
								}
							}
						}
						else
						{
							MessageBox.Show(StringResources.String_SymbolLibray_ErrorOnOpenLibray, StringResources.String_SymbolLibray_OpenErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
				}

				// The temporary resources are disposed only when no exception occurred; any
				// exception is shown through TraceMessage.
				resources.Dispose();
				resources = null;
			}
			catch (Exception ex)
			{
				TraceMessage.Show(ex);
			}
		}

		/// <summary>
		/// Builds a new inline Marker3D from a model file loaded with its textures. Its thumbnail
		/// is rendered at the list's image size with the default 3D style, and it is named after
		/// the file without its extension.
		/// </summary>
		private void m_toolStripButtonCreateMarker3D_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Multiselect = false;
			openFileDialog.Filter = StringResources.String_ModelFileFilter;

			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string name = System.IO.Path.GetFileNameWithoutExtension(openFileDialog.FileName);
				int availableID = this.Resources.LineLibrary.InlineMarkerLib.GetAvailableIDGreaterThanNine();
				Bitmap thumbnail = new Bitmap(m_symbolMarker3DListView.ImageSize, m_symbolMarker3DListView.ImageSize);
				GeoStyle3D geoStyle3D = ObjectsToolkit.DefaultGeoStyle3D;

				GeoModel geoModel = new GeoModel();
				geoModel.FromFileWithTex(openFileDialog.FileName);
				geoModel.GetModelImage(thumbnail, geoStyle3D);

				SymbolMarker3D symbol = new SymbolMarker3D(thumbnail, geoModel);
				symbol.Name = name;
				symbol.SetID(availableID, false);

				// availableID is overwritten with the ID Add returns; a negative result skips
				// adding the symbol to the list.
				availableID = this.Resources.LineLibrary.InlineMarkerLib.Add(symbol);

				if (availableID >= 0)
				{
					Symbol newAddedSymbol = this.m_resources.LineLibrary.InlineMarkerLib.FindSymbol(availableID);

					if (string.IsNullOrEmpty(newAddedSymbol.Name))
					{
						newAddedSymbol.Name = availableID.ToString(System.Globalization.CultureInfo.CurrentCulture);
					}

					this.m_symbolMarker3DListView.AddItem(newAddedSymbol, MarkerResourceSource.NewAdd);
					this.m_isNewAdded = true;
					this.m_symbolMarker3DListView.ResetSelectedItem(availableID);
					this.m_isNewAdded = false;
					this.m_addedToLibraryIDs.Add(availableID);
				}

				if (thumbnail != null)
				{
					// The symbol was built from this bitmap, and the bitmap is disposed once the
					// symbol has been added.
					thumbnail.Dispose();
					thumbnail = null;
				}
			}
		}

		/// <summary>
		/// Walks the group tree depth first, adding each group's own Marker3D symbols before
		/// visiting its child groups. m_symbolGroup ends as the last group visited.
		/// </summary>
		private void GetSymbolMarker3D(SymbolGroup symbolGroup)
		{
			if (symbolGroup != null)
			{
				this.m_symbolGroup = symbolGroup;

				for (int i = 0; i < symbolGroup.Count; i++)
				{
					if (symbolGroup[i].Type == SymbolType.Marker3D)
					{
						m_symbols.Add(symbolGroup[i]);
					}
				}

				for (int j = 0; j < symbolGroup.ChildGroups.Count; j++)
				{
					this.GetSymbolMarker3D(symbolGroup.ChildGroups[j]);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			// The list view's images are released and the list view disposed whether or not
			// disposing is true.
			if (m_symbolMarker3DListView != null)
			{
				this.m_symbolMarker3DListView.ReleaseAllImages();
				this.m_symbolMarker3DListView.DisposeImageList();
				this.m_symbolMarker3DListView.Dispose();
			}

			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SymbolLine3DModelSelect));
			this.m_panelListView = new System.Windows.Forms.Panel();
			this.m_symbolMarker3DListView = new SuperMap.UI.SymbolMarkerListView();
			this.m_toolStrip = new System.Windows.Forms.ToolStrip();
			this.m_toolStripButtonImportMarker3D = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonCreateMarker3D = new System.Windows.Forms.ToolStripButton();
			this.m_symbolLine3DModelSetting = new SuperMap.UI.SymbolLine3DModelSetting();
			this.m_panelSetting = new System.Windows.Forms.Panel();
			this.m_groupBoxSymbolList = new System.Windows.Forms.GroupBox();
			this.m_panelListView.SuspendLayout();
			this.m_toolStrip.SuspendLayout();
			this.m_panelSetting.SuspendLayout();
			this.m_groupBoxSymbolList.SuspendLayout();
			this.SuspendLayout();
			//
			// m_panelListView
			//
			this.m_panelListView.Controls.Add(this.m_symbolMarker3DListView);
			this.m_panelListView.Controls.Add(this.m_toolStrip);
			this.m_panelListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_panelListView.Location = new System.Drawing.Point(3, 17);
			this.m_panelListView.Name = "m_panelListView";
			this.m_panelListView.Size = new System.Drawing.Size(425, 358);
			this.m_panelListView.TabIndex = 0;
			//
			// m_symbolMarker3DListView
			//
			this.m_symbolMarker3DListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_symbolMarker3DListView.Location = new System.Drawing.Point(0, 25);
			this.m_symbolMarker3DListView.MultiSelect = false;
			this.m_symbolMarker3DListView.Name = "m_symbolMarker3DListView";
			this.m_symbolMarker3DListView.OriginSelID = -1;
			this.m_symbolMarker3DListView.ShowItemToolTips = true;
			this.m_symbolMarker3DListView.Size = new System.Drawing.Size(425, 333);
			this.m_symbolMarker3DListView.SymbolID = -1;
			this.m_symbolMarker3DListView.TabIndex = 1;
			//
			// m_toolStrip
			//
			this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																						 this.m_toolStripButtonImportMarker3D,
																						 this.m_toolStripButtonCreateMarker3D});
			this.m_toolStrip.Location = new System.Drawing.Point(0, 0);
			this.m_toolStrip.Name = "m_toolStrip";
			this.m_toolStrip.Size = new System.Drawing.Size(425, 25);
			this.m_toolStrip.TabIndex = 1;
			this.m_toolStrip.Text = "toolStrip1";
			//
			// m_toolStripButtonImportMarker3D
			//
			this.m_toolStripButtonImportMarker3D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonImportMarker3D.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonImportMarker3D.Name = "m_toolStripButtonImportMarker3D";
			this.m_toolStripButtonImportMarker3D.Size = new System.Drawing.Size(23, 22);
			this.m_toolStripButtonImportMarker3D.Text = "ImportMarker3D";
			this.m_toolStripButtonImportMarker3D.Click += new System.EventHandler(this.m_toolStripButtonImportMarker3D_Click);
			//
			// m_toolStripButtonCreateMarker3D
			//
			this.m_toolStripButtonCreateMarker3D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonCreateMarker3D.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonCreateMarker3D.Name = "m_toolStripButtonCreateMarker3D";
			this.m_toolStripButtonCreateMarker3D.Size = new System.Drawing.Size(23, 22);
			this.m_toolStripButtonCreateMarker3D.Text = "CreateMarker3D";
			this.m_toolStripButtonCreateMarker3D.Click += new System.EventHandler(this.m_toolStripButtonCreateMarker3D_Click);
			//
			// m_symbolLine3DModelSetting
			//
            this.m_symbolLine3DModelSetting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_symbolLine3DModelSetting.Location = new System.Drawing.Point(0, 0);
			this.m_symbolLine3DModelSetting.Margin = new System.Windows.Forms.Padding(4);
			this.m_symbolLine3DModelSetting.Name = "m_symbolLine3DModelSetting";
			this.m_symbolLine3DModelSetting.Size = new System.Drawing.Size(431, 108);
			this.m_symbolLine3DModelSetting.TabIndex = 0;
			//
			// m_panelSetting
			//
			this.m_panelSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.m_panelSetting.Controls.Add(this.m_symbolLine3DModelSetting);
			this.m_panelSetting.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_panelSetting.Location = new System.Drawing.Point(3, 388);
			this.m_panelSetting.Name = "m_panelSetting";
			this.m_panelSetting.Size = new System.Drawing.Size(431, 108);
			this.m_panelSetting.TabIndex = 1;
			//
			// m_groupBoxSymbolList
			//
			this.m_groupBoxSymbolList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.m_groupBoxSymbolList.Controls.Add(this.m_panelListView);
			this.m_groupBoxSymbolList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_groupBoxSymbolList.Location = new System.Drawing.Point(3, 3);
			this.m_groupBoxSymbolList.Name = "m_groupBoxSymbolList";
			this.m_groupBoxSymbolList.Size = new System.Drawing.Size(431, 378);
			this.m_groupBoxSymbolList.TabIndex = 2;
			this.m_groupBoxSymbolList.TabStop = false;
			this.m_groupBoxSymbolList.Text = "SymbolList";
			//
			// SymbolLine3DModelSelect
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_groupBoxSymbolList);
			this.Controls.Add(this.m_panelSetting);
			this.Name = "SymbolLine3DModelSelect";
			this.Size = new System.Drawing.Size(438, 496);
			this.m_panelListView.ResumeLayout(false);
			this.m_panelListView.PerformLayout();
			this.m_toolStrip.ResumeLayout(false);
			this.m_toolStrip.PerformLayout();
			this.m_panelSetting.ResumeLayout(false);
			this.m_groupBoxSymbolList.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion 组件设计器生成的代码
	}
}
