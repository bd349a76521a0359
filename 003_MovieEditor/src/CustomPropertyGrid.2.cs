/*
 * Shows the properties of the selected movie objects in a property grid and keeps them current as
 * view events arrive. UpdateView is the entry point: selection events pass one or several
 * KBaseClass objects to the single m_CustomClass wrapper, which then becomes the grid's
 * SelectedObject. Refresh events repaint the grid, ValueChanged re-attaches a matching object, and
 * ChangeTimeShaft reloads the transform of a shown action from CommandHelper. Any exception raised
 * while handling an event is shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MovieEditor;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    public partial class CustomPropertyGrid : UserControl, IView
    {
        /// <summary>
        /// Created once and reused by every attach; each attach hands it the new objects and then
        /// sets it as the grid's SelectedObject again.
        /// </summary>
        CustomClassEx m_CustomClass = new CustomClassEx();
        public CustomPropertyGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The name goes to labelName, which the designer creates hidden and this file never shows;
        /// bButtomVisible only toggles the add button.
        /// </summary>
        public void AttchPropertyGrid(KBaseClass baseClass, string name, bool bButtomVisible)
        {
            m_CustomClass.Attch(baseClass);
            this.propertyGrid1.SelectedObject = m_CustomClass;
            this.labelName.Text = name;
            this.buttonItem1.Visible = bButtomVisible;
            this.Refresh();
        }

        /// <summary>
        /// Same steps as the single-object overload; callers in this file pass "List" as the name.
        /// </summary>
        public void AttchPropertyGrid(List<KBaseClass> LstBaseClass, string name, bool bButtomVisible)
        {
            m_CustomClass.Attch(LstBaseClass);
            this.propertyGrid1.SelectedObject = m_CustomClass;
            this.labelName.Text = name;
            this.buttonItem1.Visible = bButtomVisible;
            this.Refresh();
        }

        /// <summary>
        /// Only the grid and toolbar are emptied; m_CustomClass keeps its last BaseClassList.
        /// </summary>
        public void ClearPropertyGrid()
        {
            this.labelName.Text = string.Empty;
            this.buttonItem1.Visible = false;
            this.propertyGrid1.SelectedObject = null;
            this.Refresh();
        }

        /// <summary>
        /// Repaints the current values without attaching anything again.
        /// </summary>
        public void RefreshPropertyGrid()
        {
            this.propertyGrid1.Refresh();
        }

        /// <summary>
        /// Re-attaches only when exactly one object is shown and the event carries an object with
        /// the same InstanceType and ID. Example: with action ID 5 shown, a change for action ID 5
        /// attaches the event's object, while one for ID 6 is ignored.
        /// </summary>
        private void ValueChanged(PlotEventArg e)
        {
            if (m_CustomClass == null)
            {
                return;
            }

            // A multi-object selection is left as it is.
            if (m_CustomClass.BaseClassList.Count != 1)
            {
                return;
            }

            if (!(e.Param1 is KBaseClass))
            {
                return;
            }

            KBaseClass baseClas = e.Param1 as KBaseClass;
            KBaseClass curBaseClass = m_CustomClass.BaseClassList[0];
            if (curBaseClass.InstanceType == baseClas.InstanceType && curBaseClass.ID == baseClas.ID)
            {
                AttchPropertyGrid(baseClas, baseClas.Text, false);
            }
        }

        /// <summary>
        /// Runs on a time-shaft change and acts only when exactly one object is shown and the grid
        /// is not empty.
        /// </summary>
        private void ValueUpdate()
        {
            if (m_CustomClass == null)
            {
                return;
            }

            if (m_CustomClass.BaseClassList.Count != 1)
            {
                return;
            }

            KBaseClass curBaseClass = m_CustomClass.BaseClassList[0];

            if (this.propertyGrid1.SelectedObject != null)
            {
                // Only actions and EIT_None objects are reloaded; every other instance type
                // returns here.
                if (curBaseClass.InstanceType != EnumInstanceType.EIT_Action && curBaseClass.InstanceType != EnumInstanceType.EIT_None)
                {
                    return;
                }

                // The transform is read again before re-attaching, so the grid shows its value at
                // the new time.
                this.ValueUpdateRealTime(curBaseClass);
                m_CustomClass.Attch(curBaseClass);
                this.propertyGrid1.SelectedObject = m_CustomClass;
                this.Refresh();
            }
        }

        /// <summary>
        /// Replaces the transform only on objects that already have one, using the value fetched by
        /// the object's ID.
        /// </summary>
        private void ValueUpdateRealTime(KBaseClass baseClass)
        {
            object cobjTrans = baseClass[EnumPropertyType.EPT_Object_Trans];
            if (cobjTrans != null)
            {
                KTRSValue curValue = (KTRSValue)CommandHelper.GetObjectProperty(baseClass.ID, EnumPropertyType.EPT_Object_Trans, 0u);
                baseClass[EnumPropertyType.EPT_Object_Trans] = curValue;
            }
        }

        private void buttonItem1_Click(object sender, EventArgs e)
        {
        }

        private void buttonItem2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Dispatches by EventId; event ids not listed in the switch are ignored.
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            try
            {
                // Events sent by this control or its wrapper are skipped, so edits made in the
                // grid do not come back and re-attach it.
                if (pSender == (object)this)
                {
                    return;
                }

                if (pSender == m_CustomClass)
                {
                    return;
                }

                switch (e.EventId)
                {
                    case ViewEventId.ActionSelected:
                        {
                            if (e.Param1 == null)
                            {
                                this.ClearPropertyGrid();
                            }
                            else if (e.Param1 is KAction)
                            {
                                KAction cur = e.Param1 as KAction;
                                this.AttchPropertyGrid(cur, cur.Text, false);
                            }
                            else if (e.Param1.GetType().IsGenericType && e.Param1 is System.Collections.IEnumerable)
                            {
                                // Any generic enumerable here is cast to List<KAction>; an empty
                                // list leaves the grid unchanged.
                                List<KAction> lstAction = (List<KAction>)e.Param1;
                                if (lstAction.Count != 0)
                                {
                                    if (lstAction.Count == 1)
                                    {
                                        KAction curAction = lstAction[0];
                                        this.AttchPropertyGrid(curAction, curAction.Text, false);
                                    }
                                    else
                                    {
                                        // The actions are copied one by one because a
                                        // List<KAction> cannot be passed where a List<KBaseClass>
                                        // is expected.
                                        List<KBaseClass> lstBaseClass = new List<KBaseClass>();
                                        foreach (KAction action in lstAction)
                                        {
                                            lstBaseClass.Add(action);
                                        }
                                        this.AttchPropertyGrid(lstBaseClass, "List", false);
                                    }
                                }
                            }
                        }
                        break;
                    case ViewEventId.ElementsSelected:
                        {
                            if (e.Param1 is ElementsSelectedParam)
                            {
                                if (e.Param1 == null)
                                {
                                    this.ClearPropertyGrid();
                                }
                                else
                                {
                                    ElementsSelectedParam param = e.Param1 as ElementsSelectedParam;
                                    // Element IDs are resolved through PlotDataManager: zero IDs
                                    // clear the grid, one shows that element's MovieObject, and
                                    // more show all of their MovieObjects together.
                                    if (param.listSelectElements.Count == 0)
                                    {
                                        this.ClearPropertyGrid();
                                    }
                                    else if (param.listSelectElements.Count == 1)
                                    {
                                        uint id = param.listSelectElements[0];
                                        KElement element = PlotDataManager.Instance.PlotData.GetElement(id);
                                        KBaseClass baseClass = element.MovieObject;
                                        this.AttchPropertyGrid(baseClass, baseClass.Text, false);
                                    }
                                    else
                                    {
                                        List<KBaseClass> lstBaseClass = new List<KBaseClass>();
                                        foreach (uint c in param.listSelectElements)
                                        {
                                            KElement element = PlotDataManager.Instance.PlotData.GetElement(c);
                                            KBaseClass baseClass = element.MovieObject;
                                            lstBaseClass.Add(baseClass);
                                        }
                                        this.AttchPropertyGrid(lstBaseClass, "List", false);
                                    }
                                }
                            }
                        }
                        break;
                    case ViewEventId.Refresh:
                        {
                            this.RefreshPropertyGrid();
                        }
                        break;
                    case ViewEventId.ValueChanged:
                    {
                        ValueChanged(e);
                        break;
                    }
                    case ViewEventId.ChangeTimeShaft:
                        {
                            ValueUpdate();
                        }
                        break;
                }
            }
            catch (Exception ec)
            {
                // The method name is put before the message so the dialog shows where the error
                // came from; the exception does not reach the sender.
                string errorMsg = "CustomPropertyGrid::UpdateView :" + ec.Message;
                MessageBox.Show(errorMsg);
            }
        }
    }
}
