/*
 * Dialog listing one tree node per subset of an actor's model with its material name, for choosing
 * a material or one of its parameters. InitData stores the element and fills the tree. With no
 * filter, a double-click on a subset returns its material; with a filter, only parameters of the
 * filtered types appear as child nodes, and a double-click on one returns its material and name.
 * In multi-select mode subsets show check boxes, pre-checked from ChechMaterialList, and Materials
 * reads back the checked ones after the OK button from SetControlsVisiable.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using MovieEditor.DataLayer;
using System;

namespace MovieEditor
{
	public partial class MaterialListForm : DevComponents.DotNetBar.Office2007Form
	{
		private MovieEditor.DataLayer.KElement	m_Actor = null;
		private KMaterial	m_SelectMtl = null;
		/// <summary>
		/// Null means whole-material selection; otherwise it holds the parameter types listed under
		/// each subset.
		/// </summary>
		private KMatFormFilter	m_filter = null;
		private string m_selectParam = "";

		public MaterialListForm(KMatFormFilter filter = null)
		{
			InitializeComponent();

			m_filter = filter;
		}

		public KMaterial Material
		{
			get { return m_SelectMtl; }
		}

		public string Param
		{
			get { return m_selectParam; }
		}

		// Multi-selection: each subset gets a check box; pairs of (part id, material id) come in
		// checked, and Materials gives the checked subsets' materials after OK.
		public bool MultiSelect { get; set; }
		public SerializableList<int> ChechMaterialList { get; set; }
		private Button m_buttonOK = null;

		/// <summary>
		/// The OK button is created on the first call and later calls only toggle it; as
		/// AcceptButton with DialogResult OK it closes the dialog with OK.
		/// </summary>
		public void SetControlsVisiable(bool bVisible)
		{
			if (m_buttonOK == null)
			{
				m_buttonOK = new Button();
				m_buttonOK.Text = "OK";
				m_buttonOK.Dock = DockStyle.Bottom;
				m_buttonOK.DialogResult = DialogResult.OK;
				this.Controls.Add(m_buttonOK);
				this.AcceptButton = m_buttonOK;
			}
			m_buttonOK.Visible = bVisible;
		}

		/// <summary>
		/// Fetches the material again for each checked top-level node, using the subset index kept
		/// in its Tag; null until InitData has been given an element.
		/// </summary>
		public List<KMaterial> Materials
		{
			get
			{
				if (m_Actor == null) return null;
				List<KMaterial> listMtl = new List<KMaterial>();
				foreach (Node node in advTreeSubset.Nodes)
				{
					if (node.Checked)
						listMtl.Add(CommandHelper.GetMaterailParam(m_Actor.MovieObject.ID, (uint)node.Tag));
				}
				return listMtl;
			}
		}

		/// <summary>
		/// ChechMaterialList is read as flat pairs; e.g. [2,5,3,8] matches a material with PartID 3
		/// and ID 8. A trailing unpaired entry is ignored by the i + 1 bound.
		/// </summary>
		private bool IsMaterialChecked(KMaterial mtl)
		{
			if (ChechMaterialList == null) return false;
			for (int i = 0; i + 1 < ChechMaterialList.Count; i += 2)
			{
				if (ChechMaterialList[i] == (int)mtl.PartID && ChechMaterialList[i + 1] == (int)mtl.ID)
					return true;
			}
			return false;
		}

		public void InitData( MovieEditor.DataLayer.KElement element)
		{
			try
			{
				m_Actor = element;

				if (null == m_Actor) return;

				FillSubsetTree();

				this.Text = string.Format("材质列表： -- [{0}] )", m_Actor.MovieObject.Text);

			}
			catch (System.Exception exc)
			{
				string szMsg = "MaterialListForm::InitData :" + exc.Message;
				MessageBox.Show(szMsg);
			}

		}

		private void FillSubsetTree()
		{
			if (null == m_Actor) return;

			uint uID = m_Actor.MovieObject.ID;

			int Subsetnum = (int)CommandHelper.GetObjectProperty(uID, EnumPropertyType.EPT_MovieActor_SubsetNum, 0);

			advTreeSubset.Nodes.Clear();

			for (uint i = 0; i < Subsetnum; ++i)
			{
				Node nodeSubset = new Node();

				KMaterial mtlSubset = CommandHelper.GetMaterailParam(uID, i);

				// Subsets whose material lookup returns null are skipped, so node positions can
				// differ from subset indices and the Tag carries the real index.
				if (null == mtlSubset) continue;
				
				nodeSubset.Name = "Subset"+i.ToString();
				nodeSubset.Text = nodeSubset.Name;
				nodeSubset.Tag = i;

				nodeSubset.Cells.Add(new Cell(mtlSubset.Name));				
				nodeSubset.CheckBoxVisible = MultiSelect;
				nodeSubset.Checked = MultiSelect && IsMaterialChecked(mtlSubset);

				foreach( KeyValuePair<string, MTL_PARAM> pair in mtlSubset.Params)
				{
					// Parameters are listed only when a filter exists and holds their type; a
					// value that is not a string gives the cell null through the as cast.
					if (m_filter != null && m_filter.Filter((int)pair.Value.ParamType))
					{
						Node node = new Node();
						node.Name = pair.Key;
						node.Text = node.Name;
						node.Cells.Add(new Cell(pair.Value.ParamValue as string));

						nodeSubset.Nodes.Add(node);
					}
				}

				advTreeSubset.Nodes.Add(nodeSubset);
			}

			if (advTreeSubset.Nodes.Count == 0)
				MessageBox.Show("Warning: 改模型没有subset使用新材质！");

			advTreeSubset.ExpandAll();
		}

		private DialogResult SelectMaterial(Node node)
		{
			uint i = (uint)node.Tag;
			m_SelectMtl = CommandHelper.GetMaterailParam(m_Actor.MovieObject.ID, i);

			return DialogResult.OK;
		}

		private DialogResult SelectParam(Node node)
		{
			// Parameter nodes sit one level under their subset, so the subset index comes from the
			// parent's Tag. DialogResult.None is returned when the material has no entry under
			// that name.
			uint i = (uint)node.Parent.Tag;
			m_SelectMtl = CommandHelper.GetMaterailParam(m_Actor.MovieObject.ID, i);

			m_selectParam = node.Name;
			if (m_SelectMtl[m_selectParam] == null)
				return DialogResult.None;

			return DialogResult.OK;
		}

		private void advTreeSubset_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e)
		{
			Node node = advTreeSubset.SelectedNode;

			if (null == node)
				return;

			// Without a filter no parameter nodes exist and any node picks its subset's material;
			// with a filter only level 1 parameter nodes are accepted and a double-click on a
			// subset does nothing.
			if (m_filter == null)
			{
				DialogResult = SelectMaterial(node);
			}
			else if (1 == node.Level)
			{
				DialogResult = SelectParam(node);
			}
			else
				return;

			Close();
		}

	}
}
