/*
 * Shows one site in four viewport controls (left, front, top and perspective), docked as two
 * horizontally split pairs that fill the form, and keeps per-position selected, hidden and locked
 * flags in natively allocated arrays. Every site lookup goes through the MDI parent cast to
 * MainForm with the form's Text as the key, so the form must be a MainForm child whose title names
 * its site. Redraws render into each viewport and then call ShowBuffer; the NoShow variants stop
 * before that call. When the form closes, the docking layout is saved as binary and copied into
 * the site.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using VSDSupport;
using VsdPosViewport;
using VSDComponents;
using System.IO;

namespace QuaviVel
{
	public partial class SiteForm : Form
	{
		private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _SiteFormUnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _SiteFormUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _SiteFormUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _SiteFormUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.AutoHideControl _SiteFormAutoHideControl;
		public VsdPosViewportControl leftView;
		public VsdPosViewportControl topView;
		public VsdPosViewportControl frontView;
		public VsdPosViewportControl perspectiveView;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow4;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
		private ContextMenu contextMenu1;
		public MenuItem showHideTopView_menuItem;
		public MenuItem showHideLeftView_menuItem;
		public MenuItem showHideFrontView_menuItem;
		public MenuItem showHidePerspectiveView_menuItem;
		public ContextMenu viewport_contextMenu;
		public MenuItem resetCamera_menuItem;
		public MenuItem menuItem6;
		public MenuItem showHidePerspectiveView2_menuItem;
		public MenuItem showHideFrontView2_menuItem;
		public MenuItem showHideLeftView2_menuItem;
		public MenuItem showHideTopView2_menuItem;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Native pointers; the constructor sets both to null.
		/// </summary>
		public unsafe void* render;
		public unsafe void* envManager;
		public TOOL_TYPE activeTool;
		public TOOL_TYPE previousTool;
		public int zoomCenterX;
		public int zoomCenterY;
		public int toolStep;
		/// <summary>
		/// The pointer fields below are allocated once in the constructor. The three bool arrays
		/// are indexed by position number, and DrawPositions passes them to the viewport.
		/// </summary>
		public unsafe int* recordedPosX;
		public unsafe int* recordedPosY;
		public int recordedCount;
		public unsafe float* cachedPosX;
		public unsafe float* cachedPosY;
		public unsafe float* cachedPosZ;
		public int oldX;
		public int oldY;
		public unsafe bool* positionSelected;
		public unsafe bool* positionHidden;
		public unsafe bool* positionLocked;
		public bool ctrlPressed;
		public bool refreshActive;
		public string selectedPositionName;
		public unsafe int* arrowScreenX;
		public unsafe int* arrowScreenY;
		public unsafe int* selectedArrowScreenX;
		public unsafe int* selectedArrowScreenY;
		public bool resultForTool;
		public bool selectedXVector;
		public bool selectedYVector;
		public bool selectedZVector;
		public bool selectedRVector;
		public bool preventFromAfterSelectChange;
		public ArrayList selectedObjects;
		public int overTextType;
		public int circleWidth;
		public int circleHeight;
		public int arcStartAngle;
		public int arcEndAngle;

		public unsafe SiteForm()
		{
			// If any allocation or InitializeComponent throws, built stays false, so the finally
			// block disposes the half-built form before the exception propagates.
			bool built = false;
			try
			{
				this.InitializeComponent();
				this.render = null;
				this.envManager = null;
				this.refreshActive = false;
				this.arrowScreenX = (int*)Module1.@new(64u);
				this.arrowScreenY = (int*)Module1.@new(64u);
				this.selectedArrowScreenX = (int*)Module1.@new(64u);
				this.selectedArrowScreenY = (int*)Module1.@new(64u);
				this.recordedPosX = (int*)Module1.@new(4096u);
				this.recordedPosY = (int*)Module1.@new(4096u);
				this.cachedPosX = (float*)Module1.@new(16384u);
				this.cachedPosY = (float*)Module1.@new(16384u);
				this.cachedPosZ = (float*)Module1.@new(16384u);
				// Each bool array gets 4096, the count that SelectAllPositions,
				// DeselectAllPositions and the sorts walk, so these sizes and those loops must
				// change together.
				this.positionSelected = (bool*)Module1.@new(4096u);
				this.positionHidden = (bool*)Module1.@new(4096u);
				this.positionLocked = (bool*)Module1.@new(4096u);
				built = true;
			}
			finally
			{
				if (!built)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Builds two context menus: one shared by all four viewports, which adds Reset Camera, and
		/// one for the form. Their show/hide items call the same handlers. The pane Keys
		/// "frontView", "leftView", "topView" and "perspectiveView" are looked up by those handlers
		/// through ControlPanes, so renaming a key breaks its toggle. BeginInit and SuspendLayout
		/// at the start pair with EndInit and ResumeLayout at the end.
		/// </summary>
		private void InitializeComponent()
		{
			Guid dockAreaGuid = new Guid("19af3fb0-d60d-4197-b2ba-9dd1c8080caa");
			Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, dockAreaGuid);
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SiteForm));
			this.frontView = new VsdPosViewportControl();
			this.viewport_contextMenu = new ContextMenu();
			this.showHideTopView2_menuItem = new MenuItem();
			this.showHideLeftView2_menuItem = new MenuItem();
			this.showHideFrontView2_menuItem = new MenuItem();
			this.showHidePerspectiveView2_menuItem = new MenuItem();
			this.menuItem6 = new MenuItem();
			this.resetCamera_menuItem = new MenuItem();
			this.leftView = new VsdPosViewportControl();
			this.topView = new VsdPosViewportControl();
			this.perspectiveView = new VsdPosViewportControl();
			this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
			this._SiteFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._SiteFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._SiteFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._SiteFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._SiteFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
			this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.dockableWindow4 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.contextMenu1 = new ContextMenu();
			this.showHideTopView_menuItem = new MenuItem();
			this.showHideLeftView_menuItem = new MenuItem();
			this.showHideFrontView_menuItem = new MenuItem();
			this.showHidePerspectiveView_menuItem = new MenuItem();
			this.ultraDockManager1.BeginInit();
			this.dockableWindow1.SuspendLayout();
			this.dockableWindow2.SuspendLayout();
			this.dockableWindow3.SuspendLayout();
			this.dockableWindow4.SuspendLayout();
			this.windowDockingArea2.SuspendLayout();
			this.SuspendLayout();
			this.frontView.ContextMenu = this.viewport_contextMenu;
			this.frontView.Location = new Point(0, 29);
			this.frontView.Name = "frontView";
			this.frontView.Size = new System.Drawing.Size(302, 288);
			this.frontView.TabIndex = 7;
			this.viewport_contextMenu.MenuItems.AddRange(new MenuItem[]
			{
				this.showHideTopView2_menuItem,
				this.showHideLeftView2_menuItem,
				this.showHideFrontView2_menuItem,
				this.showHidePerspectiveView2_menuItem,
				this.menuItem6,
				this.resetCamera_menuItem
			});
			this.showHideTopView2_menuItem.Index = 0;
			this.showHideTopView2_menuItem.Text = "Show/Hide Top View";
			this.showHideTopView2_menuItem.Click += new EventHandler(this.showHideTopView_menuItem_Click);
			this.showHideLeftView2_menuItem.Index = 1;
			this.showHideLeftView2_menuItem.Text = "Show/Hide Left View";
			this.showHideLeftView2_menuItem.Click += new EventHandler(this.showHideLeftView_menuItem_Click);
			this.showHideFrontView2_menuItem.Index = 2;
			this.showHideFrontView2_menuItem.Text = "Show/Hide Front View";
			this.showHideFrontView2_menuItem.Click += new EventHandler(this.showHideFrontView_menuItem_Click);
			this.showHidePerspectiveView2_menuItem.Index = 3;
			this.showHidePerspectiveView2_menuItem.Text = "Show/Hide Perspective View";
			this.showHidePerspectiveView2_menuItem.Click += new EventHandler(this.showHidePerspectiveView_menuItem_Click);
			this.menuItem6.Index = 4;
			this.menuItem6.Text = "-";
			this.resetCamera_menuItem.Index = 5;
			this.resetCamera_menuItem.Text = "Reset Camera";
			this.resetCamera_menuItem.Click += new EventHandler(this.resetCamera_menuItem_Click);
			this.leftView.ContextMenu = this.viewport_contextMenu;
			this.leftView.Location = new Point(0, 29);
			this.leftView.Name = "leftView";
			this.leftView.Size = new System.Drawing.Size(301, 288);
			this.leftView.TabIndex = 5;
			this.topView.ContextMenu = this.viewport_contextMenu;
			this.topView.Location = new Point(0, 29);
			this.topView.Name = "topView";
			this.topView.Size = new System.Drawing.Size(301, 286);
			this.topView.TabIndex = 6;
			this.perspectiveView.ContextMenu = this.viewport_contextMenu;
			this.perspectiveView.Location = new Point(0, 29);
			this.perspectiveView.Name = "perspectiveView";
			this.perspectiveView.Size = new System.Drawing.Size(302, 286);
			this.perspectiveView.TabIndex = 8;
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane = new Infragistics.Win.UltraWinDock.DockableControlPane(new Guid("88d2d93b-a3c9-46ce-b999-c30ae3908f67"), Guid.Empty, 1, new Guid("49c760ba-4536-4cf9-a35b-95c56a302543"), 1);
			dockableControlPane.Control = this.frontView;
			dockableControlPane.Key = "frontView";
			dockableControlPane.OriginalControlBounds = new Rectangle(40, 352, 264, 208);
			dockableControlPane.Size = new System.Drawing.Size(301, 317);
			dockableControlPane.Text = "Front View";
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new Guid("22e544e7-0a15-4a8e-ab50-c9bb6a057ac1"), Guid.Empty, 1, new Guid("49c760ba-4536-4cf9-a35b-95c56a302543"), 1);
			dockableControlPane2.Control = this.leftView;
			dockableControlPane2.Key = "leftView";
			dockableControlPane2.OriginalControlBounds = new Rectangle(32, 24, 296, 296);
			dockableControlPane2.Size = new System.Drawing.Size(301, 317);
			dockableControlPane2.Text = "Left View";
			Infragistics.Win.UltraWinDock.DockableGroupPane dockableGroupPane = new Infragistics.Win.UltraWinDock.DockableGroupPane(new Guid("49c760ba-4536-4cf9-a35b-95c56a302543"), Guid.Empty, 1, dockAreaGuid, 1);
			dockableGroupPane.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.HorizontalSplit;
			dockableGroupPane.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[]
			{
				dockableControlPane,
				dockableControlPane2
			});
			dockableGroupPane.Size = new System.Drawing.Size(608, 316);
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane3 = new Infragistics.Win.UltraWinDock.DockableControlPane(new Guid("8cdae8a0-75a1-4b58-a7ca-acd93cf856a6"), Guid.Empty, 1, new Guid("ad413ba7-6a24-44ae-9bae-870178756e14"), 1);
			dockableControlPane3.Control = this.topView;
			dockableControlPane3.Key = "topView";
			dockableControlPane3.OriginalControlBounds = new Rectangle(352, 56, 224, 280);
			dockableControlPane3.Size = new System.Drawing.Size(300, 315);
			dockableControlPane3.Text = "Top View";
			Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane4 = new Infragistics.Win.UltraWinDock.DockableControlPane(new Guid("b96ff218-758c-4738-862b-1e1915f39526"), Guid.Empty, 1, new Guid("ad413ba7-6a24-44ae-9bae-870178756e14"), 1);
			dockableControlPane4.Control = this.perspectiveView;
			dockableControlPane4.Key = "perspectiveView";
			dockableControlPane4.OriginalControlBounds = new Rectangle(352, 368, 240, 232);
			dockableControlPane4.Size = new System.Drawing.Size(302, 315);
			dockableControlPane4.Text = "Perspective View";
			Infragistics.Win.UltraWinDock.DockableGroupPane dockableGroupPane2 = new Infragistics.Win.UltraWinDock.DockableGroupPane(new Guid("ad413ba7-6a24-44ae-9bae-870178756e14"), Guid.Empty, 1, dockAreaGuid, 1);
			dockableGroupPane2.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.HorizontalSplit;
			dockableGroupPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[]
			{
				dockableControlPane3,
				dockableControlPane4
			});
			dockableGroupPane2.Size = new System.Drawing.Size(608, 315);
			dockAreaPane.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[]
			{
				dockableGroupPane,
				dockableGroupPane2
			});
			dockAreaPane.SelectedTabIndex = 1;
			dockAreaPane.Size = new System.Drawing.Size(608, 637);
			dockAreaPane.UnfilledSize = new System.Drawing.Size(603, 637);
			this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[]
			{
				dockAreaPane
			});
			this.ultraDockManager1.HostControl = this;
			this.ultraDockManager1.LayoutStyle = Infragistics.Win.UltraWinDock.DockAreaLayoutStyle.FillContainer;
			this.ultraDockManager1.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.Office2003;
			this._SiteFormUnpinnedTabAreaLeft.Dock = DockStyle.Left;
			this._SiteFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Arial Unicode ML", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this._SiteFormUnpinnedTabAreaLeft.Location = new Point(0, 0);
			this._SiteFormUnpinnedTabAreaLeft.Name = "_SiteFormUnpinnedTabAreaLeft";
			this._SiteFormUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
			this._SiteFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 637);
			this._SiteFormUnpinnedTabAreaLeft.TabIndex = 0;
			this._SiteFormUnpinnedTabAreaRight.Dock = DockStyle.Right;
			this._SiteFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Arial Unicode ML", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this._SiteFormUnpinnedTabAreaRight.Location = new Point(608, 0);
			this._SiteFormUnpinnedTabAreaRight.Name = "_SiteFormUnpinnedTabAreaRight";
			this._SiteFormUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
			this._SiteFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 637);
			this._SiteFormUnpinnedTabAreaRight.TabIndex = 1;
			this._SiteFormUnpinnedTabAreaTop.Dock = DockStyle.Top;
			this._SiteFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Arial Unicode ML", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this._SiteFormUnpinnedTabAreaTop.Location = new Point(0, 0);
			this._SiteFormUnpinnedTabAreaTop.Name = "_SiteFormUnpinnedTabAreaTop";
			this._SiteFormUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
			this._SiteFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(608, 0);
			this._SiteFormUnpinnedTabAreaTop.TabIndex = 2;
			this._SiteFormUnpinnedTabAreaBottom.Dock = DockStyle.Bottom;
			this._SiteFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Arial Unicode ML", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this._SiteFormUnpinnedTabAreaBottom.Location = new Point(0, 637);
			this._SiteFormUnpinnedTabAreaBottom.Name = "_SiteFormUnpinnedTabAreaBottom";
			this._SiteFormUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
			this._SiteFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(608, 0);
			this._SiteFormUnpinnedTabAreaBottom.TabIndex = 3;
			this._SiteFormAutoHideControl.Font = new System.Drawing.Font("Arial Unicode ML", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this._SiteFormAutoHideControl.Location = new Point(0, 0);
			this._SiteFormAutoHideControl.Name = "_SiteFormAutoHideControl";
			this._SiteFormAutoHideControl.Owner = this.ultraDockManager1;
			this._SiteFormAutoHideControl.TabIndex = 4;
			this.dockableWindow1.Controls.Add(this.frontView);
			this.dockableWindow1.Location = new Point(0, 0);
			this.dockableWindow1.Name = "dockableWindow1";
			this.dockableWindow1.Owner = this.ultraDockManager1;
			this.dockableWindow1.Size = new System.Drawing.Size(302, 317);
			this.dockableWindow1.TabIndex = 0;
			this.dockableWindow2.Controls.Add(this.leftView);
			this.dockableWindow2.Location = new Point(307, 0);
			this.dockableWindow2.Name = "dockableWindow2";
			this.dockableWindow2.Owner = this.ultraDockManager1;
			this.dockableWindow2.Size = new System.Drawing.Size(301, 317);
			this.dockableWindow2.TabIndex = 1;
			this.dockableWindow3.Controls.Add(this.topView);
			this.dockableWindow3.Location = new Point(0, 322);
			this.dockableWindow3.Name = "dockableWindow3";
			this.dockableWindow3.Owner = this.ultraDockManager1;
			this.dockableWindow3.Size = new System.Drawing.Size(301, 315);
			this.dockableWindow3.TabIndex = 2;
			this.dockableWindow4.Controls.Add(this.perspectiveView);
			this.dockableWindow4.Location = new Point(306, 322);
			this.dockableWindow4.Name = "dockableWindow4";
			this.dockableWindow4.Owner = this.ultraDockManager1;
			this.dockableWindow4.Size = new System.Drawing.Size(302, 315);
			this.dockableWindow4.TabIndex = 3;
			this.windowDockingArea2.Controls.Add(this.dockableWindow4);
			this.windowDockingArea2.Controls.Add(this.dockableWindow2);
			this.windowDockingArea2.Controls.Add(this.dockableWindow1);
			this.windowDockingArea2.Controls.Add(this.dockableWindow3);
			this.windowDockingArea2.Dock = DockStyle.Fill;
			this.windowDockingArea2.Font = new System.Drawing.Font("Arial Unicode ML", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.windowDockingArea2.Location = new Point(0, 0);
			this.windowDockingArea2.Name = "windowDockingArea2";
			this.windowDockingArea2.Owner = this.ultraDockManager1;
			this.windowDockingArea2.Size = new System.Drawing.Size(608, 637);
			this.windowDockingArea2.TabIndex = 10;
			this.contextMenu1.MenuItems.AddRange(new MenuItem[]
			{
				this.showHideTopView_menuItem,
				this.showHideLeftView_menuItem,
				this.showHideFrontView_menuItem,
				this.showHidePerspectiveView_menuItem
			});
			this.showHideTopView_menuItem.Index = 0;
			this.showHideTopView_menuItem.Text = "Show/Hide Top View";
			this.showHideTopView_menuItem.Click += new EventHandler(this.showHideTopView_menuItem_Click);
			this.showHideLeftView_menuItem.Index = 1;
			this.showHideLeftView_menuItem.Text = "Show/Hide Left View";
			this.showHideLeftView_menuItem.Click += new EventHandler(this.showHideLeftView_menuItem_Click);
			this.showHideFrontView_menuItem.Index = 2;
			this.showHideFrontView_menuItem.Text = "Show/Hide Front View";
			this.showHideFrontView_menuItem.Click += new EventHandler(this.showHideFrontView_menuItem_Click);
			this.showHidePerspectiveView_menuItem.Index = 3;
			this.showHidePerspectiveView_menuItem.Text = "Show/Hide Perspective View";
			this.showHidePerspectiveView_menuItem.Click += new EventHandler(this.showHidePerspectiveView_menuItem_Click);
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(608, 637);
			this.ContextMenu = this.contextMenu1;
			this.Controls.Add(this._SiteFormAutoHideControl);
			this.Controls.Add(this.windowDockingArea2);
			this.Controls.Add(this._SiteFormUnpinnedTabAreaTop);
			this.Controls.Add(this._SiteFormUnpinnedTabAreaBottom);
			this.Controls.Add(this._SiteFormUnpinnedTabAreaLeft);
			this.Controls.Add(this._SiteFormUnpinnedTabAreaRight);
			this.Font = new System.Drawing.Font("Arial Unicode ML", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Icon = (MyResourceManager.GetResourceObject(resources, "$this.Icon") as Icon);
			this.Name = "SiteForm";
			this.Text = "SiteForm";
			this.Closing += new CancelEventHandler(this.SiteForm_Closing);
			this.Load += new EventHandler(this.SiteForm_Load);
			this.Enter += new EventHandler(this.SiteForm_Enter);
			// Mono raises no Enter for an MDI child; its activation stands in.
			this.Activated += new EventHandler(this.SiteForm_Enter);
			this.ultraDockManager1.EndInit();
			this.dockableWindow1.ResumeLayout(false);
			this.dockableWindow2.ResumeLayout(false);
			this.dockableWindow3.ResumeLayout(false);
			this.dockableWindow4.ResumeLayout(false);
			this.windowDockingArea2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public Stream GetLayoutData()
		{
			// The caller owns the returned stream. After SaveAsBinary its position is at the end,
			// which is why UpdateLayout seeks back to 0 before reading.
			MemoryStream memoryStream = new MemoryStream();
			this.ultraDockManager1.SaveAsBinary(memoryStream);
			return memoryStream;
		}

		public void SetLayoutData(Stream stream)
		{
			this.ultraDockManager1.LoadFromBinary(stream);
		}

		public unsafe void UpdateLayout()
		{
			// The site is found by the form's title, so changing Text without updating MainForm's
			// lookup detaches the form from its site.
			MiveBex_Fireworks.Positions.Site* sitePointer = (MiveBex_Fireworks.Positions.Site*)(((MainForm)this.MdiParent).GetSitePointer(this.Text));
			Stream layoutData = this.GetLayoutData();
			int size = (int)layoutData.Length;
			// The layout bytes are copied one at a time into a native buffer of exactly Length
			// bytes. The site reads them through LoadFromBuffer, and the buffer is released right
			// after that call.
			byte* ptr = (byte*)Module1.@new((uint)size);
			layoutData.Seek(0L, SeekOrigin.Begin);
			for (int index = 0; index < size; index++)
			{
				ptr[index] = (byte)layoutData.ReadByte();
			}
			sitePointer->LoadFromBuffer((sbyte*)ptr, size);
			Module1.delete(ptr);
		}

		public unsafe void DrawPositions(VsdPosViewportControl viewportControl)
		{
			MainForm mainForm = this.MdiParent as MainForm;
			MiveBex_Fireworks.Positions.Site* site = (MiveBex_Fireworks.Positions.Site*)(mainForm.GetSitePointer(this.Text));
			Options options = mainForm.options;
			int[] colors = options.colors;
			// Slots 9 and 10 are the preferences' Highlight Position Text and Grid colours
			// (COLOR_TYPE's names from slot 9 on stand one slot further).
			viewportControl.SetSite(site);
			// The flag arrays hold 4096 entries, while only site->numPositions of them are passed
			// on as the count.
			viewportControl.DrawPositions(site->numPositions, this.positionHidden, this.positionSelected, this.positionLocked, colors[(int)COLOR_TYPE.COLOR_Y_POSITION_VECTOR], colors[(int)COLOR_TYPE.COLOR_X_POSITION_VECTOR], colors[(int)COLOR_TYPE.COLOR_Z_POSITION_VECTOR], colors[(int)COLOR_TYPE.COLOR_POSITION_TEXT], colors[9], options.vectorLength, colors[10]);
		}

		public BoundingBox GetBoundingBox()
		{
			// The box is the one computed for the object named "root".
			return this.GetSelectedObjectBoundingBox("root");
		}

		public unsafe void GetBoundingBoxCentre(float* x, float* y, float* z)
		{
			BoundingBox boundingBox = this.GetBoundingBox();
			// Averages the box's eight corner points, with corner 0 read through the bare pointer
			// and corners 1 to 7 added in the loop. Multiplying by 0.125 divides by 8: if four
			// corners have x = 0 and four have x = 2, sumX = 8 and *x = 1.
			float sumX = *boundingBox.px;
			float sumY = *boundingBox.py;
			float sumZ = *boundingBox.pz;
			for (int corner = 1; corner < 8; corner++)
			{
				sumX += boundingBox.px[corner];
				sumY += boundingBox.py[corner];
				sumZ += boundingBox.pz[corner];
			}
			*x = sumX * 0.125f;
			*y = sumY * 0.125f;
			*z = sumZ * 0.125f;
		}

		public void DrawArrow2DCustom(VsdPosViewportControl viewportControl, int x1, int y1, float z1, int x2, int y2, float z2, uint color)
		{
			int dx = x2 - x1;
			int dy = y2 - y1;
			// Head length is one twenty-fourth of the shaft length, clamped to [0.125, 8]. For
			// example, dx = 240, dy = 0 gives 10, which is clamped to 8.
			float headLength = (float)Math.Sqrt((float)(dy * dy) + (float)(dx * dx)) / 24f;
			if (headLength > 8f)
			{
				headLength = 8f;
			}
			else if (headLength < 0.125f)
			{
				headLength = 0.125f;
			}
			int startY = y1 - 1;
			int lineX = x1 - 1;
			// Draws the shaft nine times, at every offset from -1 to +1 in x and y, so the line is
			// three pixels thick.
			for (int column = 0; column < 3; column++)
			{
				int lineY = startY;
				for (int row = 0; row < 3; row++)
				{
					viewportControl.DrawLine2D(lineX, lineY, z1, lineX + dx, lineY + dy, z2, color);
					lineY++;
				}
				lineX++;
			}
			float directionX = dx;
			float directionY = dy;
			float angle;
			// When dx is 0, the direction is π/2 if dy is positive and 3π/2 otherwise; this
			// includes a zero-length arrow.
			if (directionX != 0f)
			{
				angle = (float)Math.Atan2(directionY, directionX);
			}
			else if (directionY > 0f)
			{
				angle = (float)(Math.PI / 2);
			}
			else
			{
				angle = (float)(3 * Math.PI / 2);
			}
			float endY = y2;
			float endX = x2;
			// The two head strokes sit 45° (π/4) on either side of the shaft direction and run
			// back from the tip.
			float firstAngle = angle + (float)(Math.PI / 4);
			float cos = (float)Math.Cos(firstAngle);
			float sin = (float)Math.Sin(firstAngle);
			// Each head stroke runs from the tip back by headLength along its angle. For angle 0,
			// headLength 8 and tip (100, 50), cos π/4 ≈ 0.707 gives an end point of (94.3, 44.3),
			// which the int cast truncates to (94, 44).
			viewportControl.DrawLine2D(x2, y2, z2, (int)(endX - (double)cos * (double)headLength), (int)(endY - (double)sin * (double)headLength), z2, color);
			float secondAngle = angle - (float)(Math.PI / 4);
			cos = (float)Math.Cos(secondAngle);
			sin = (float)Math.Sin(secondAngle);
			viewportControl.DrawLine2D(x2, y2, z2, (int)(endX - (double)cos * (double)headLength), (int)(endY - (double)sin * (double)headLength), z2, color);
		}

		public void RedrawAll(VsdPosViewportControl control)
		{
			this.RedrawAllNoShow(control);
			control.ShowBuffer();
		}

		public void RedrawAllViewports()
		{
			this.RedrawAll(this.leftView);
			this.RedrawAll(this.frontView);
			this.RedrawAll(this.topView);
			this.RedrawAll(this.perspectiveView);
		}

		/// <summary>
		/// Renders all four viewports without presenting them; each needs a later ShowBuffer call
		/// before it appears.
		/// </summary>
		public void RedrawAllViewportsNoShow()
		{
			this.RedrawAllNoShow(this.leftView);
			this.RedrawAllNoShow(this.frontView);
			this.RedrawAllNoShow(this.topView);
			this.RedrawAllNoShow(this.perspectiveView);
		}

		public unsafe void SelectAllPositions()
		{
			// Sets all 4096 slots, including ones past the site's position count.
			for (int i = 0; i < 4096; i++)
			{
				this.positionSelected[i] = true;
			}
		}

		public unsafe void DeselectAllPositions()
		{
			for (int i = 0; i < 4096; i++)
			{
				this.positionSelected[i] = false;
			}
		}

		public unsafe void SortAZ()
		{
			MiveBex_Fireworks.Positions.Site* sitePointer = (MiveBex_Fireworks.Positions.Site*)(((MainForm)this.MdiParent).GetSitePointer(this.Text));
			// Sorting reorders positions, so flags stored by index would point at different
			// positions. The locked and selected flags are therefore cleared across all 4096
			// slots.
			sitePointer->SortPositionsAZ();
			for (int i = 0; i < 4096; i++)
			{
				this.positionLocked[i] = false;
				this.positionSelected[i] = false;
			}
		}

		public unsafe void SortZA()
		{
			MiveBex_Fireworks.Positions.Site* sitePointer = (MiveBex_Fireworks.Positions.Site*)(((MainForm)this.MdiParent).GetSitePointer(this.Text));
			sitePointer->SortPositionsZA();
			for (int i = 0; i < 4096; i++)
			{
				this.positionLocked[i] = false;
				this.positionSelected[i] = false;
			}
		}

		/// <summary>
		/// Each '#' must be followed by two characters, read as a two-digit start number:
		/// subtracting 528 (ten times '0' plus '0') turns the two character codes into their
		/// decimal value. For example, "Pos#05" with pos 3 gives 5 + 3 = 8, written as "Pos08".
		/// Values of 10 or more are written in full, so 97 + 5 gives "102". Text outside the '#'
		/// groups is copied unchanged.
		/// </summary>
		public string CreatePositionNameFromFormatString(string format, int pos)
		{
			char[] array = format.ToCharArray();
			string text = "";
			int length = format.Length;
			int index = 0;
			if (0 < length)
			{
				do
				{
					char c = array[index];
					if (c == '#')
					{
						int counter = pos + (int)(sbyte)array[index + 1] * 10 + (int)(sbyte)array[index + 2] - 528;
						index += 3;
						if (counter >= 10)
						{
							text += counter;
						}
						else
						{
							text = text + "0" + counter;
						}
					}
					else
					{
						text += c;
						index++;
					}
				}
				while (index < length);
			}
			return text;
		}

		/// <summary>
		/// Parses the same way as CreatePositionNameFromFormatString but writes the advanced start
		/// number back after '#'. For example, "Pos#05" with cnt 3 gives "Pos#08", so later names
		/// continue from there.
		/// </summary>
		public string UpdateFormatString(string format, int cnt)
		{
			char[] array = format.ToCharArray();
			string text = "";
			int length = format.Length;
			int index = 0;
			if (0 < length)
			{
				do
				{
					char c = array[index];
					if (c == '#')
					{
						int counter = cnt + (int)(sbyte)array[index + 1] * 10 + (int)(sbyte)array[index + 2] - 528;
						index += 3;
						if (counter >= 10)
						{
							text = text + "#" + counter;
						}
						else
						{
							text = text + "#0" + counter;
						}
					}
					else
					{
						text += c;
						index++;
					}
				}
				while (index < length);
			}
			return text;
		}

		public bool CheckCollision(int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4)
		{
			// Both rectangles are normalised so that x1 ≤ x2, y1 ≤ y2, x3 ≤ x4 and y3 ≤ y4. The
			// test is inclusive, so touching edges count: (0,0)-(10,10) and (10,5)-(20,20) collide
			// because x3 = 10 ≤ x2 = 10.
			if (x2 < x1)
			{
				int swap = x1;
				x1 = x2;
				x2 = swap;
			}
			if (y2 < y1)
			{
				int swap = y1;
				y1 = y2;
				y2 = swap;
			}
			if (x4 < x3)
			{
				int swap = x3;
				x3 = x4;
				x4 = swap;
			}
			if (y4 < y3)
			{
				int swap = y3;
				y3 = y4;
				y4 = swap;
			}
			return x4 >= x1 && y4 >= y1 && x3 <= x2 && y3 <= y2;
		}

		public void childSiteForm_Paint(object sender, PaintEventArgs e)
		{
			// Painting redraws only while refreshActive is set and the sending viewport reports
			// itself initialised.
			if (this.refreshActive)
			{
				VsdPosViewportControl vsdPosViewportControl = sender as VsdPosViewportControl;
				if (vsdPosViewportControl.IsInitialized())
				{
					this.RedrawAll(vsdPosViewportControl);
				}
			}
		}

		public void childSiteForm_Resize(object sender, EventArgs e)
		{
			VsdPosViewportControl vsdPosViewportControl = sender as VsdPosViewportControl;
			// Every resize tears the viewport down and initialises it again. A redraw follows only
			// if IsInitialized confirms that the new initialisation took.
			if (vsdPosViewportControl.IsInitialized())
			{
				vsdPosViewportControl.Deinitialize();
				vsdPosViewportControl.Initialize();
				if (vsdPosViewportControl.IsInitialized())
				{
					this.RedrawAll(vsdPosViewportControl);
				}
			}
			else
			{
				vsdPosViewportControl.Initialize();
				if (vsdPosViewportControl.IsInitialized())
				{
					this.RedrawAll(vsdPosViewportControl);
				}
			}
		}

		public void childSiteForm_KeyUp(object sender, KeyEventArgs e)
		{
			// ctrlPressed records whether the Control modifier was down at the last key release.
			if (e.Control)
			{
				this.ctrlPressed = true;
				return;
			}
			this.ctrlPressed = false;
		}

		public void resetCamera_menuItem_Click(object sender, EventArgs e)
		{
			// The viewport menu is shared, so focus decides which view is reset; if no viewport
			// has focus, nothing changes. Each orthographic view goes back to one unit along its
			// own axis, and the perspective view goes 1000 units back along z.
			if (this.leftView.Focused)
			{
				this.leftView.viewport.SetPosition(1.0, 0.0, 0.0);
				this.leftView.viewport.SetRotation(0.0, 0.0, 0.0);
				this.RedrawAll(this.leftView);
			}
			if (this.frontView.Focused)
			{
				this.frontView.viewport.SetPosition(0.0, 0.0, 1.0);
				this.frontView.viewport.SetRotation(0.0, 0.0, 0.0);
				this.RedrawAll(this.frontView);
			}
			if (this.topView.Focused)
			{
				this.topView.viewport.SetPosition(0.0, 1.0, 0.0);
				this.topView.viewport.SetRotation(0.0, 0.0, 0.0);
				this.RedrawAll(this.topView);
			}
			if (this.perspectiveView.Focused)
			{
				this.perspectiveView.viewport.SetPosition(0.0, 0.0, -1000.0);
				this.perspectiveView.viewport.SetRotation(0.0, 0.0, 0.0);
				this.RedrawAll(this.perspectiveView);
			}
		}

		public void SiteForm_Enter(object sender, EventArgs e)
		{
			// This runs on both Enter and Activated, so it can fire twice for one switch.
			MainForm mainForm = (MainForm)this.MdiParent;
			mainForm.UpdateGroupPanel(this);
			bool otherForm = false;
			if (mainForm.lastFormEntered != this)
			{
				mainForm.lastFormEntered = this;
				otherForm = true;
			}
			mainForm.UpdateEditedSite(this);
			// The object hierarchy and database are rebuilt only when a different site form is
			// entered than last time, while the group panel, edited site and both lists refresh on
			// every call.
			if (otherForm)
			{
				mainForm.UpdateObjectHierarchy(this);
				mainForm.UpdateObjectDatabase(this);
			}
			mainForm.UpdatePositionsList(this);
			mainForm.UpdateObjectsList(this);
		}

		private void showHideTopView_menuItem_Click(object sender, EventArgs e)
		{
			// Toggles the pane with this key: a closed pane is shown, and an open one is closed.
			// The handlers below work the same way.
			if (this.ultraDockManager1.ControlPanes["topView"].Closed)
			{
				this.ultraDockManager1.ControlPanes["topView"].Show();
				return;
			}
			this.ultraDockManager1.ControlPanes["topView"].Close();
		}

		private void showHideLeftView_menuItem_Click(object sender, EventArgs e)
		{
			if (this.ultraDockManager1.ControlPanes["leftView"].Closed)
			{
				this.ultraDockManager1.ControlPanes["leftView"].Show();
				return;
			}
			this.ultraDockManager1.ControlPanes["leftView"].Close();
		}

		private void showHideFrontView_menuItem_Click(object sender, EventArgs e)
		{
			if (this.ultraDockManager1.ControlPanes["frontView"].Closed)
			{
				this.ultraDockManager1.ControlPanes["frontView"].Show();
				return;
			}
			this.ultraDockManager1.ControlPanes["frontView"].Close();
		}

		private void showHidePerspectiveView_menuItem_Click(object sender, EventArgs e)
		{
			if (this.ultraDockManager1.ControlPanes["perspectiveView"].Closed)
			{
				this.ultraDockManager1.ControlPanes["perspectiveView"].Show();
				return;
			}
			this.ultraDockManager1.ControlPanes["perspectiveView"].Close();
		}

		private void SiteForm_Closing(object sender, CancelEventArgs e)
		{
			// The pane layout is written back to the site every time the form closes. Mono's
			// Application.Exit raises Closing again on a site window the main window has already
			// closed; that window has no main window and its layout is already written.
			if (this.MdiParent != null)
				this.UpdateLayout();
		}
	}
}
