/*
 * Shows an actor's hair simulation parameters in a property grid and sends every edit straight
 * back to the engine actor. The form registers with PlotDataManager when created and unregisters
 * when closing. In between, it follows selection changes from other views by reloading from the
 * first selected element. m_SimulationParam is the object the grid edits: InitData fills it from
 * the actor, and each change sends the whole object back.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using MovieEditor.DataLayer;
using MovieEngineCLR;

namespace MovieEditor.TressFX
{
    public partial class TressFXSimulation : Form, IView
    {
        public TressFXSimulation()
        {
            InitializeComponent();

            // This registration is paired with RemoveView in the FormClosing handler.
            PlotDataManager.Instance.AddView(this);

            if (EditorLayer.MainFrm.SelectedElements.Count > 0)
            {
                KElement element = EditorLayer.MainFrm.SelectedElements[0];
                InitData(element);
            }
        }

        KElement m_Actor;

        TressFXSimulationParam m_SimulationParam = new TressFXSimulationParam();

        public void InitData(KElement element)
        {
            m_Actor = element;
            this.Text = m_Actor.MovieObject.Text;

            // The grid gets the object only when the engine call reports success. Otherwise the
            // grid keeps what it showed before, even though m_Actor and the title already refer to
            // the new element.
            if (EngineLayer.atlEditor.GetActorCLR((int)m_Actor.MovieObject.ID).GetTressFxSimulationParam(m_SimulationParam))
            {
                advPropertyGrid1.SelectedObject = m_SimulationParam;
            }
        }

        #region UpdateView

        public void UpdateView(object pSender, PlotEventArg e)
        {
            // Events that this form raised itself are ignored.
            if (pSender == this)
            {
                return;
            }

            try
            {
                switch (e.EventId)
                {
                    case ViewEventId.ElementsSelected:  //选择物体改变
                        this.OnElementsSelected(e);
                        break;
                }
            }

            catch (Exception ee)
            {
                MessageBox.Show("MaterailInsForm::UpdateView :" + ee.Message);
            }
        }

        private void OnElementsSelected(PlotEventArg e)
        {
            if (e.Param1 is ElementsSelectedParam)
            {
                ElementsSelectedParam param = e.Param1 as ElementsSelectedParam;

                // Only the first selected ID is used, and an empty selection leaves the form
                // unchanged.
                if (param.listSelectElements.Count < 1)
                {
                    return;
                }

                UInt32 uSelectedID = param.listSelectElements[0];
                KElement element = PlotDataManager.Instance.GetElement(uSelectedID);

                InitData(element);
            }
        }
        #endregion

        private void TressFXSimulation_FormClosing(object sender, FormClosingEventArgs e)
        {
            PlotDataManager.Instance.RemoveView(this);
        }

        private void advPropertyGrid1_PropertyValueChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            KGActorCLR actor = EngineLayer.atlEditor.GetActorCLR((int)m_Actor.MovieObject.ID);
            // The object is read back from the grid before being sent, so the actor receives the
            // values just edited.
            m_SimulationParam = (TressFXSimulationParam)advPropertyGrid1.SelectedObject;

            actor.SetTressFxSimulationParam(m_SimulationParam);
        }

        private void advPropertyGrid1_PropertyValueChanging(object sender, DevComponents.DotNetBar.PropertyValueChangingEventArgs e)
        {
           
        }
    }
}
