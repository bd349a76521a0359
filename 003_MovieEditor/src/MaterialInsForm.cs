/*
 * Material-instance editor window: a tree on the left lists the material slots of one element, and
 * a property grid on the right edits the material picked in the tree. The form registers with
 * PlotDataManager as a view, and an ElementsSelected event rebuilds it from the first selected
 * element through InitData. Redressable actors get one branch per part with subset children, other
 * actors get a flat subset list, material objects go straight to the grid, and decals get a single
 * node. Selecting a node wraps the fetched KMaterial in a MaterailClass whose change event sends
 * edits back through CommandHelper. m_Actor is the state most handlers read, so InitData must run
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using MovieEditor.DataLayer;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using AnimationTimeShaftControlLib;
using MovieEngineCLR;
namespace MovieEditor
{
  public class MaterialInsForm : DevComponents.DotNetBar.Office2007Form, IView
  {
    Dictionary<uint,KMaterial>		m_mapMaterail = new Dictionary<uint, KMaterial>();
		/// <summary>
		/// Element currently being edited, set by InitData; ShowMaterial and the context-menu
		/// handlers dereference it without a null check.
		/// </summary>
		KElement						m_Actor = null;
		/// <summary>
		/// Single instance handed out by ShowForm, replaced once it is null or disposed.
		/// </summary>
		static MaterialInsForm			ms_ThisForm = null;
    /// <summary>
    /// Part and subset of the last part-aware actor node selected in the tree.
    /// </summary>
    uint m_uSelectPartID;
    uint m_uSelectSubsteID;
		/// <summary>
		/// True after the element-only InitData and false after the subset-specific overloads; it
		/// is passed to Attch and also gates the right-click menu.
		/// </summary>
		bool m_bShowTexture = true;
    public MaterialInsForm()
    {
      InitializeComponent();
      InitPropertyGrid();
			// Registration lets UpdateView receive editor events; FormClosing removes it again.
			PlotDataManager.Instance.AddView(this);
    }

    /// <summary>
    /// Needs propertyGrid1 to exist, so it runs after InitializeComponent and overrides the
    /// designer's grid colours with the dark theme.
    /// </summary>
    void InitPropertyGrid()
    {
      Color clr = Color.FromArgb(60, 60, 60);
      ElementStyle eCategory = new ElementStyle();
      eCategory.BackColor = clr;
      eCategory.TextColor = Color.Silver;
      this.propertyGrid1.Appearance.DefaultPropertyStyle = eCategory;
      ElementStyle eGroup = new ElementStyle();
      eGroup.BackColor = Color.Black;
      eGroup.TextColor = Color.Silver;
      this.propertyGrid1.Appearance.CategoryStyle = eGroup;
      this.propertyGrid1.PropertyTree.BackColor = clr;
      this.propertyGrid1.Toolbar.BackColor = clr;
    }
		#region ViewInterface
		public void UpdateView(object pSender, PlotEventArg e)
		{
			// A notification sent by this view is ignored so that it cannot rebuild its own tree.
			if (pSender == this)
			{
				return;
			}
			// Handler failures are shown in a message box instead of propagating back to the
			// caller that raised the event.
			try
			{
				switch (e.EventId)
				{
					case ViewEventId.ElementsSelected: OnElementsSelected(e); break;
					case ViewEventId.ChangeTimeShaft: OnChangeTimeShaft(e); break;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("MaterailInsForm::UpdateView :" + ex.Message);
			}
		}
		void OnChangeTimeShaft(PlotEventArg e)
		{

		}

		void OnElementsSelected(PlotEventArg e)
		{
			if (e.Param1 is ElementsSelectedParam)
			{
				ElementsSelectedParam param = e.Param1 as ElementsSelectedParam;
				// An empty selection leaves the current tree and grid as they are.
				if (param.listSelectElements.Count < 1)
				{
					return;
				}

				// Only the first selected element is shown; selecting IDs 7 and 12 loads element
				// 7.
				UInt32 uID = param.listSelectElements[0];
				KElement element = PlotDataManager.Instance.GetElement(uID);
				InitData(element);
			}
		}
		#endregion
		/// <summary>
		/// Attached to every MaterailClass that ShowMaterial builds; it reads the edited parameter
		/// by name and writes it back to the engine object.
		/// </summary>
		public void OnValueChangeEvent(object sender, MtlValueChangeEventArgs e)
		{
			if (m_Actor == null)
			{
				return;
			}
			uint uID = m_Actor.MovieObject.ID;
			uint id = e.Material.ID;
			uint pid = e.Material.PartID;
			MTL_PARAM param = e.Material[e.ParamName];
      
			// Matches how the tree was filled: redressable actors are addressed by part and index,
			// all others by index alone.
			if (CommandHelper.GetObjectCanRedress(m_Actor.MovieObject.ID))
			{
				CommandHelper.SetMaterialParamValue(m_Actor.MovieObject.ID, pid, id, param);
			}
		  else
		  {
		    CommandHelper.SetMaterailParamValue(m_Actor.MovieObject.ID, id, param);
		  }
		}	

		/// <summary>
		/// Part-aware lookup; when the material is null, the grid keeps whatever object it was
		/// showing.
		/// </summary>
		void ShowMaterial(uint uPartID, uint uSubsetIndex, bool bShowTexture = true)
		{
			KMaterial kMtl = CommandHelper.GetMaterialParam(m_Actor.MovieObject.ID, uPartID, uSubsetIndex);
			if (kMtl != null)
			{
				MaterailClass materailClass = new MaterailClass();
				materailClass.MyValueChangeEvent+=new MtlValueChangeEvent(OnValueChangeEvent);
				materailClass.Attch(kMtl, bShowTexture);
				propertyGrid1.SelectedObject = materailClass;
			}
		}
		/// <summary>
		/// Index-only lookup, used for non-redressable actors and for MOT_MATERIAL objects, which
		/// are shown with index 0.
		/// </summary>
		void ShowMaterial(uint uIndex, bool bShowTexture = true)
		{
			KMaterial kMtl = CommandHelper.GetMaterailParam(m_Actor.MovieObject.ID, uIndex);
			if (kMtl != null)
			{
				MaterailClass materailClass = new MaterailClass();
				materailClass.MyValueChangeEvent+=new MtlValueChangeEvent(OnValueChangeEvent);
				materailClass.Attch(kMtl, bShowTexture);
				propertyGrid1.SelectedObject = materailClass;
			}
		}
	  /// <summary>
	  /// Decals need their own change handler because their parameters are set with no part or
	  /// subset.
	  /// </summary>
	  void ShowDecalMaterial(bool bShowTexture)
	  {
	    KMaterial kMtl = CommandHelper.GetDecalMaterialPram(m_Actor.MovieObject.ID);
	    if (kMtl != null)
	    {
	      MaterailClass materailClass = new MaterailClass();
	      materailClass.MyValueChangeEvent +=
	        new MtlValueChangeEvent(OnValueChangeEventDecalIns);
	      materailClass.Attch(kMtl, bShowTexture);
	      propertyGrid1.SelectedObject = materailClass;
	    }
	  }

	  private void OnValueChangeEventDecalIns(object sender, MtlValueChangeEventArgs e)
	  {
	    if (m_Actor == null)
	    {
	      return;
	    }
	    MTL_PARAM param = e.Material[e.ParamName];
	    CommandHelper.SetDecalMaterialParamValue(m_Actor.MovieObject.ID, param);
	  }

		/// <summary>
		/// Shows a single part/subset slot, and only for actor or material objects, with textures
		/// off. Unlike the one-argument overload it does not clear the grid, so a null material
		/// leaves an empty tree beside the previous grid content.
		/// </summary>
		public void InitData(KElement element, uint partID, uint subsetID)
		{
			try
			{
				if (element == null)
				{
					return;
				}
        if (EnumObjectType.MOT_ACTOR != element.MovieObject.Type
          && (element.MovieObject.Type != EnumObjectType.MOT_MATERIAL))
				{
					return;
				}
				m_Actor = element;
				advTree1.Nodes.Clear();
				m_bShowTexture = false;
				KMaterial mtl =  CommandHelper.GetMaterialParam(m_Actor.MovieObject.ID, partID, subsetID);
				if (mtl != null)
				{
					Node node = new Node();

					string strName = "Subset" + subsetID.ToString();
					node.Name = strName;
					node.Text = strName;
          // TagData carrying the part ID sends a later node selection down the part-aware
          // ShowMaterial path.
          TagData pData = new TagData(m_Actor.MovieObject.Type, (int)partID, (int)subsetID);
					node.Tag = pData;
					node.Cells.Add(new Cell(mtl.Name));
					advTree1.Nodes.Add(node);
					ShowMaterial(partID, subsetID, m_bShowTexture);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("MaterailInsForm::InitData :" + ex.Message);
			}
		}
	  /// <summary>
	  /// Index-only version of the single-slot view.
	  /// </summary>
	  public void InitData(KElement element, uint subsetID)
	  {
	    try
	    {
	      if (element == null)
	      {
	        return;
	      }
        if (element.MovieObject.Type != EnumObjectType.MOT_ACTOR
          && element.MovieObject.Type != EnumObjectType.MOT_MATERIAL)
	      {
	        return;
	      }
	      m_Actor = element;
	      advTree1.Nodes.Clear();
	      m_bShowTexture = false;
	      KMaterial mtl = CommandHelper.GetMaterailParam(m_Actor.MovieObject.ID, subsetID);
	      if (mtl != null)
	      {
	        Node node = new Node();

	        string strName = "Subset" + subsetID.ToString();
	        node.Name = strName;
	        node.Text = strName;
	        // A raw uint tag, not TagData: AfterNodeSelect ignores the node, and
	        // OnAfterSubSetCheck uses its uint fallback.
	        node.Tag = subsetID;
	        node.Cells.Add(new Cell(mtl.Name));
	        advTree1.Nodes.Add(node);
	        ShowMaterial(subsetID, m_bShowTexture);
	      }
	    }
	    catch (Exception ex)
	    {
	      MessageBox.Show("MaterailInsForm::InitData :" + ex.Message);
	    }
	  }
		/// <summary>
		/// Main entry point: resets texture display to on and clears the tree, grid and map, then
		/// branches on object type. Unsupported types return before the title update, leaving the
		/// tree empty and m_Actor unchanged.
		/// </summary>
		public void InitData(KElement element)
		{
			try
			{
				if (element == null)
				{
					return;
				}
				m_bShowTexture = true;
				advTree1.Nodes.Clear();
				propertyGrid1.SelectedObject = null;
				m_mapMaterail.Clear();
        if (element.MovieObject.Type == EnumObjectType.MOT_ACTOR)
        {
					m_Actor = element;
					if (CommandHelper.GetObjectCanRedress(m_Actor.MovieObject.ID))
					{
						// Covers every part from MAPT_Head through MAPT_Pendant inclusive by
						// integer value, so the parts in between must be contiguous in the enum.
						for (int i = (int)EnumPartType.MAPT_Head; i <= (int)EnumPartType.MAPT_Pendant; i++)
						{
							FillSubsetTreeByPart((EnumPartType)i);
						}
						// Checkbox toggles on subset nodes become visibility changes through
						// OnAfterSubSetCheck.
						advTree1.AfterCheck += OnAfterSubSetCheck;
            advTree1.ExpandAll();
					}
					else
					{
						FillSubsetTree();
					}
        }
        else if (element.MovieObject.Type == EnumObjectType.MOT_MATERIAL)
        {
          m_Actor = element;
          // Material objects get no tree; their slot 0 goes straight into the grid.
          ShowMaterial(0, m_bShowTexture);
        }
        else if (element.MovieObject.Type == EnumObjectType.MOT_DECAL)
        {
          m_Actor = element;
          FillDecalIns();
        }
				else
				{
					return;
				}
				// The window title carries the loaded element's text.
				this.Text = string.Format("材质编辑  -- [{0}] )", m_Actor.MovieObject.Text);
			}
			catch (Exception ex)
			{
				MessageBox.Show("MaterailInsForm::InitData :" + ex.Message);
			}
				
		}
		/// <summary>
		/// Builds one part branch whose node Tag is the raw part ID, which the context-menu
		/// handlers cast back. The subset count is queried per part, and subsets with a null
		/// material are skipped: a count of 3 with subset 1 missing gives children Subset0 and
		/// Subset2. A part with no children is disposed instead of added.
		/// </summary>
		void FillSubsetTreeByPart(EnumPartType ePart)
		{
			if (m_Actor == null)
			{
				return;
			}
			uint uPartID = (uint)ePart;
			uint uID = m_Actor.MovieObject.ID;
			int iNum = (int)CommandHelper.GetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_MovieActor_SubsetNum, uPartID);
			Node PartNode = new Node();
			PartNode.Name = ePart.ToString();
			PartNode.Text = ePart.ToString();
			PartNode.Tag = uPartID;
			for (uint i = 0; i < iNum; i++)
			{
				KMaterial mtl = CommandHelper.GetMaterialParam(m_Actor.MovieObject.ID, uPartID, i);
				if (mtl != null)
				{
					TagData pData = new TagData(m_Actor.MovieObject.Type, (int)uPartID, (int)i);
					Node node = new Node();

					string strName = "Subset" + i.ToString();
					node.Name = strName;
					node.Text = strName + " : " + mtl.Name;
					node.Tag = pData;
					// The checkbox starts from the subset's current visibility in the engine.
					node.Checked = CommandHelper.GetSubSetVisible(m_Actor.MovieObject.ID, uPartID, i);
					node.CheckBoxVisible = true;
					PartNode.Nodes.Add(node);
				}
			}
			if (PartNode.Nodes.Count > 0)
			{
				advTree1.Nodes.Add(PartNode);
			}
			else
			{
				PartNode.Dispose();
			}
		}

    /// <summary>
    /// Decals get one node, Subset0, tagged MOT_DECAL with PartID -1 so that selecting it goes to
    /// ShowDecalMaterial; no checkbox is shown.
    /// </summary>
    void FillDecalIns()
	  {
	    KMaterial kPram = CommandHelper.GetDecalMaterialPram(m_Actor.MovieObject.ID);
	    if (kPram == null)
	    {
	      return;
	    }
	    Node subsetNode = new Node();
      string strName = "Subset0";
      subsetNode.Name = strName;
      subsetNode.Text = strName + " : " + kPram.Name;
      subsetNode.Tag = new TagData(EnumObjectType.MOT_DECAL, -1, 0);
      advTree1.Nodes.Add(subsetNode);
    }

		/// <summary>
		/// Flat list for actors that cannot be redressed; the subset count is queried with part 0,
		/// and PartID -1 in each tag marks the index-only path. An empty result raises a toast
		/// warning instead of leaving the tree silently blank.
		/// </summary>
		void FillSubsetTree()
		{
			if (m_Actor == null)
			{
				return;
			}
			uint uID = m_Actor.MovieObject.ID;
			int iNum = (int)CommandHelper.GetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_MovieActor_SubsetNum, 0);
			advTree1.Nodes.Clear();
			propertyGrid1.SelectedObject = null;
			m_mapMaterail.Clear();
			for (uint i = 0; i < iNum; i++)
			{
        KMaterial mtl = CommandHelper.GetMaterailParam(m_Actor.MovieObject.ID, i);
				if (mtl != null)
				{
					Node node = new Node();

					string strName = "Subset" + i.ToString();
					node.Name = strName;
					node.Text = strName + " : " + mtl.Name;
					TagData pData = new TagData(m_Actor.MovieObject.Type, -1, (int)i);
					node.Tag = pData;
					node.Checked = CommandHelper.GetSubSetVisible(m_Actor.MovieObject.ID, i);
					node.CheckBoxVisible = true;
					advTree1.AfterCheck += OnAfterSubSetCheck;
					advTree1.Nodes.Add(node);
				}
			}
			if (advTree1.Nodes.Count == 0)
			{
				string strWarning = "Warning: 该模型没有subset使用新材质！"; 
				ToastNotification.Show(this,strWarning,eToastPosition.BottomCenter);
			}
			advTree1.ExpandAll();
		}

		/// <summary>
		/// Turns a checkbox toggle into a visibility change. TagData with PartID 0 or more uses the
		/// part-aware call; PartID -1 and raw uint tags use the index-only call.
		/// </summary>
		void OnAfterSubSetCheck(object sender, AdvTreeCellEventArgs e)
		{
			if (e.Cell.Parent.Tag is TagData)
			{
				TagData pData = (TagData)e.Cell.Parent.Tag;

				if (pData.PartID >= 0)
				{
					CommandHelper.SetSubSetVisible(m_Actor.MovieObject.ID, (uint)pData.PartID, (uint)pData.SubsetID, e.Cell.Checked);
				}
				else
				{
					CommandHelper.SetSubSetVisible(m_Actor.MovieObject.ID, (uint)pData.SubsetID, e.Cell.Checked);
				}
			}
			else
			{
				uint uSubsetID = (uint)e.Cell.Parent.Tag;
        CommandHelper.SetSubSetVisible(m_Actor.MovieObject.ID, uSubsetID, e.Cell.Checked);
			}
		}

    private void MaterailInsForm_FormClosing(object sender,
      FormClosingEventArgs e)
    {
			// Unregistering stops the data manager from notifying a closed form.
			PlotDataManager.Instance.RemoveView(this);
    }

    /// <summary>
    /// Part nodes carry uint tags and fall through without effect; only TagData nodes of actor or
    /// decal type load the grid.
    /// </summary>
    private void advTree1_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
    {
			if (e.Node == null)
			{
				return;
			}
			if (e.Node.Tag == null)
			{
				return;
			}
			if (e.Node.Tag is TagData)
      {
        TagData pData = (TagData)e.Node.Tag;
				if (pData.eType == EnumObjectType.MOT_ACTOR)
				{
					if (pData.PartID >= 0)
					{
					  ShowMaterial((uint) pData.PartID, (uint) pData.SubsetID, m_bShowTexture);
					  m_uSelectPartID = (uint) pData.PartID;
					  m_uSelectSubsteID = (uint) pData.SubsetID;
					}
					else
					{
						uint uSubsetID = (uint)pData.SubsetID;
						ShowMaterial(uSubsetID, m_bShowTexture);
					}
       }
	      else if (pData.eType == EnumObjectType.MOT_DECAL)
	      {
	        ShowDecalMaterial(m_bShowTexture);
	      }
      }
    }
		/// <summary>
		/// Creates and shows the form once and loads the first selected element at that point. A
		/// live instance is returned unchanged and afterwards follows selection through UpdateView.
		/// </summary>
		public static MaterialInsForm ShowForm(IWin32Window parent)
		{
			if (ms_ThisForm == null || ms_ThisForm.IsDisposed)
			{
				ms_ThisForm = new MaterialInsForm();
				ms_ThisForm.Show(parent);
				if (EditorLayer.MainFrm.SelectedElements.Count > 0)
				{
					KElement element = EditorLayer.MainFrm.SelectedElements[0];
					ms_ThisForm.InitData(element);
				}
			}
			return ms_ThisForm;
		}

    private void advTree1_NodeClick(object sender, TreeNodeMouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right && e.Node != null)
      {
				// Limits the menu to part nodes in the full actor view; subset nodes carry
				// TagData, and the uint-tagged single-slot view has textures off, so the Save and
				// Load handlers can treat Tag as a part ID.
				if (e.Node.Tag is TagData || !m_bShowTexture)
				{
					return;
				}
				// The click arguments are stored on the menu so that the item handlers can recover
				// the clicked node.
				contextMenuStrip1.Tag = e;
        contextMenuStrip1.Show(advTree1, e.X, e.Y);
      }
    }

    private void ToolStripMenuItem_Save_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
      ContextMenuStrip contextMenu = menuItem.Owner as ContextMenuStrip;
      TreeNodeMouseEventArgs mouseArg = contextMenu.Tag as TreeNodeMouseEventArgs;
      uint uPartID = (uint)mouseArg.Node.Tag;
      var partFileName = CommandHelper.GetPartResource((int)m_Actor.MovieObject.ID, (EnumPartType)uPartID);
      // Asks before overwriting the part's resource file, using entry 1 of the array
      // GetPartResource returns as the target path.
      if (MessageBox.Show("覆盖文件："+ partFileName[1] + "?" , "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
      {
		CommandHelper.SaveInsPackFile(m_Actor.MovieObject.ID, uPartID, partFileName[1]);
      }
    }

    private void ToolStripMenuItem_SaveAs_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
      ContextMenuStrip contextMenu = menuItem.Owner as ContextMenuStrip;
      TreeNodeMouseEventArgs mouseArg = contextMenu.Tag as TreeNodeMouseEventArgs;
      uint uPartID = (uint)mouseArg.Node.Tag;
      SaveFileDialog saveDlg = new SaveFileDialog();
      saveDlg.Filter = "JsonInsPack Files|*.jsoninspack|All Files|*.*";
      if (saveDlg.ShowDialog() == DialogResult.OK)
      {
        string filePath = saveDlg.FileName;
		// Writes the part's instance pack to the path the user chose.
		CommandHelper.SaveInsPackFile(m_Actor.MovieObject.ID, uPartID, filePath);
      }
    }

    private void ToolStripMenuItem_Load_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
      ContextMenuStrip contextMenu = menuItem.Owner as ContextMenuStrip;
      TreeNodeMouseEventArgs mouseArg = contextMenu.Tag as TreeNodeMouseEventArgs;
      uint uPartID = (uint)mouseArg.Node.Tag;
      OpenFileDialog openDlg = new OpenFileDialog();
      openDlg.Filter = "JsonInsPack Files|*.jsoninspack|All Files|*.*";
      if (openDlg.ShowDialog() == DialogResult.OK)
      {
        string filePath = openDlg.FileName;
		// The grid is cleared after loading so it no longer shows values from before the load; the
		// user reselects a subset to see the new ones.
		CommandHelper.LoadInsPackFile(m_Actor.MovieObject.ID, uPartID, filePath);
        propertyGrid1.SelectedObject = null;
      }
    }

    #region Designer
    private System.ComponentModel.IContainer components = null;
    private DevComponents.AdvTree.AdvTree advTree1;
    private DevComponents.AdvTree.NodeConnector nodeConnector1;
    private DevComponents.DotNetBar.ElementStyle elementStyle1;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private DevComponents.DotNetBar.ElementStyle elementStyle2;
    private DevComponents.DotNetBar.AdvPropertyGrid propertyGrid1;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Save;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SaveAs;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Load;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: the tree sits in the left 274 px panel, the grid fills the right one, and
    /// the three context-menu items and the tree's selection and click events are wired here.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.advTree1 = new DevComponents.AdvTree.AdvTree();
      this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
      this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
      this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.propertyGrid1 = new DevComponents.DotNetBar.AdvPropertyGrid();
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.ToolStripMenuItem_Save = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItem_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItem_Load = new System.Windows.Forms.ToolStripMenuItem();
      ((System.ComponentModel.ISupportInitialize)(this.advTree1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.propertyGrid1)).BeginInit();
      this.contextMenuStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // advTree1
      // 
      this.advTree1.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
      this.advTree1.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
      this.advTree1.BackgroundStyle.Class = "TreeBorderKey";
      this.advTree1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.advTree1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.advTree1.ForeColor = System.Drawing.Color.Silver;
      this.advTree1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
      this.advTree1.Location = new System.Drawing.Point(0, 0);
      this.advTree1.Name = "advTree1";
      this.advTree1.NodesConnector = this.nodeConnector1;
      this.advTree1.NodeStyle = this.elementStyle1;
      this.advTree1.NodeStyleSelected = this.elementStyle2;
      this.advTree1.PathSeparator = ";";
      this.advTree1.Size = new System.Drawing.Size(274, 414);
      this.advTree1.Styles.Add(this.elementStyle1);
      this.advTree1.Styles.Add(this.elementStyle2);
      this.advTree1.TabIndex = 0;
      this.advTree1.Text = "advTree1";
      this.advTree1.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTree1_AfterNodeSelect);
      this.advTree1.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTree1_NodeClick);
      // 
      // nodeConnector1
      // 
      this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
      // 
      // elementStyle1
      // 
      this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.elementStyle1.Name = "elementStyle1";
      this.elementStyle1.TextColor = System.Drawing.Color.Silver;
      // 
      // elementStyle2
      // 
      this.elementStyle2.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
      this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(120, 120, 120);
      this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.elementStyle2.Name = "elementStyle2";
      this.elementStyle2.TextColor = System.Drawing.Color.Silver;
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.Location = new System.Drawing.Point(0, 0);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Panel1.Controls.Add(this.advTree1);
      this.splitContainer1.Panel2.Controls.Add(this.propertyGrid1);
      this.splitContainer1.Size = new System.Drawing.Size(824, 414);
      this.splitContainer1.SplitterDistance = 274;
      this.splitContainer1.TabIndex = 2;
      // 
      // propertyGrid1
      // 
      this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.propertyGrid1.GridLinesColor = System.Drawing.Color.Black;
      this.propertyGrid1.Location = new System.Drawing.Point(0, 0);
      this.propertyGrid1.Name = "propertyGrid1";
      this.propertyGrid1.Size = new System.Drawing.Size(546, 414);
      this.propertyGrid1.TabIndex = 0;
      this.propertyGrid1.Text = "advPropertyGrid1";
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ToolStripMenuItem_Save,
        this.ToolStripMenuItem_SaveAs,
        this.ToolStripMenuItem_Load});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.contextMenuStrip1.Size = new System.Drawing.Size(113, 70);
      // 
      // ToolStripMenuItem_Save
      // 
      this.ToolStripMenuItem_Save.Name = "ToolStripMenuItem_Save";
      this.ToolStripMenuItem_Save.Size = new System.Drawing.Size(180, 22);
      this.ToolStripMenuItem_Save.Text = "保存";
      this.ToolStripMenuItem_Save.Click += new System.EventHandler(this.ToolStripMenuItem_Save_Click);
      // 
      // ToolStripMenuItem_SaveAs
      // 
      this.ToolStripMenuItem_SaveAs.Name = "ToolStripMenuItem_SaveAs";
      this.ToolStripMenuItem_SaveAs.Size = new System.Drawing.Size(180, 22);
      this.ToolStripMenuItem_SaveAs.Text = "另存为";
      this.ToolStripMenuItem_SaveAs.Click += new System.EventHandler(this.ToolStripMenuItem_SaveAs_Click);
      // 
      // ToolStripMenuItem_Load
      // 
      this.ToolStripMenuItem_Load.Name = "ToolStripMenuItem_Load";
      this.ToolStripMenuItem_Load.Size = new System.Drawing.Size(180, 22);
      this.ToolStripMenuItem_Load.Text = "加载";
      this.ToolStripMenuItem_Load.Click += new System.EventHandler(this.ToolStripMenuItem_Load_Click);
      // 
      // MaterialInsForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(824, 414);
      this.Controls.Add(this.splitContainer1);
      this.DoubleBuffered = true;
      this.EnableGlass = false;
      this.Name = "MaterialInsForm";
      this.ShowIcon = false;
      this.Text = "MaterailInsForm";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MaterailInsForm_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.advTree1)).EndInit();
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.propertyGrid1)).EndInit();
      this.contextMenuStrip1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
