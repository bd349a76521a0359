/*
 * Form that lists movie elements as tree nodes and reports the one the user picks. A single click
 * reports it through SelectEvent, and a double click through SelectElementID and DialogResult.
 * Callers first choose which object types may appear with EnableSelected or EnableSelectedAll,
 * then call InitList to rebuild the tree from PlotDataManager's elements. An optional Empty node
 * carries uint.MaxValue as the "no element" choice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MovieEditor.DataLayer;
using MovieEditor.History;
using DevComponents.DotNetBar;
using MovieEditor.Resources;

namespace MovieEditor
{
    public partial class KObjSelectPanel : DevComponents.DotNetBar.Office2007Form
    {
        public delegate void ObjSelectEvent(object sender, uint selectedID);
        public event ObjSelectEvent SelectEvent;
        private bool m_bAddNullElement = true;
        private bool m_bDoubleClickColse = true;
        /// <summary>
        /// uint.MaxValue means either nothing has been picked yet or the Empty node was picked.
        /// </summary>
        private uint m_uSelectElementID = uint.MaxValue;

        /// <summary>
        /// One flag per EnumObjectType, indexed by the enum's integer value. All flags start false,
        /// so InitList shows no elements until some types are enabled. A type whose value is 15 or
        /// more throws.
        /// </summary>
        private bool[] m_bEnableObj = new bool[15];

        public KObjSelectPanel()
        {
            InitializeComponent();
        }
        
        public uint SelectElementID
        {
            get { return m_uSelectElementID; }
        }

        public bool DoubleClickColse
        {
            get { return m_bDoubleClickColse; }
            set { m_bDoubleClickColse = value; }
        }

        public bool AddNullElement
        {
            get { return m_bAddNullElement; }
            set { m_bAddNullElement = value; }
        }

        public void EnableSelected(EnumObjectType eObjType, bool bEnable)
        {
            int index = (int)eObjType;
            m_bEnableObj[index] = bEnable;
        }

        public void EnableSelectedAll()
        {
            for (int index = 0; index < m_bEnableObj.Length; index++)
                m_bEnableObj[index] = true;
        }

        /// <summary>
        /// Rebuilds the tree from scratch, keeping only elements whose type is enabled and whose ID
        /// is not in listIgnoreElements; null means no exclusions.
        /// </summary>
        public void InitList(List<uint> listIgnoreElements = null)
        {
            advTree1.Nodes.Clear();
            KElement[] elements = PlotDataManager.Instance.PlotData.Elements;

            foreach (KElement element in elements)
            {
                // Elements without a MovieObject have no type to check, so they are skipped.
                if (element.MovieObject == null)
                    continue;
                int index = (int)element.MovieObject.Type;

                if (m_bEnableObj[index])
                {
                    if (listIgnoreElements == null || !listIgnoreElements.Contains(element.ID))
                    {
                        DevComponents.AdvTree.Node tempNode = new DevComponents.AdvTree.Node();
                        tempNode.Name = element.MovieObject.Name;
                        tempNode.Text = element.MovieObject.Text;
                        tempNode.Tag = element.ID;
                        tempNode.FullRowBackground = true;
                        advTree1.Nodes.Add(tempNode);
                    }
                }
            }

            // The Empty node is added last, after all element nodes.
            if (m_bAddNullElement)
            {
                DevComponents.AdvTree.Node nullNode = new DevComponents.AdvTree.Node();
                nullNode.Name = "空";
                nullNode.Text = EditorLayer.m_bIsCurrentUICultureChinese ? "空" : "Empty";
                nullNode.Tag = uint.MaxValue;
                advTree1.Nodes.Add(nullNode);
            }
        }

        private void advTree1_NodeDoubleClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            if (advTree1.SelectedNode == null)
                return;

            // InitList gives each of its nodes a uint Tag, so this unboxing cast matches.
            m_uSelectElementID = (uint)advTree1.SelectedNode.Tag;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            // Setting DialogResult already closes a form shown with ShowDialog, so this explicit
            // Close only matters when the form is shown modelessly.
            if (m_bDoubleClickColse)
            {                
                this.Close();                
            }
        }

        private void advTree1_NodeClick(object sender, DevComponents.AdvTree.TreeNodeMouseEventArgs e)
        {
            if (advTree1.SelectedNode == null)
                return;

            m_uSelectElementID = (uint)advTree1.SelectedNode.Tag;
            // A single click only reports the selection to subscribers; it neither sets
            // DialogResult nor closes the form.
            if (SelectEvent != null)
            {
                SelectEvent(this, m_uSelectElementID);
            }
        }
    }
}
