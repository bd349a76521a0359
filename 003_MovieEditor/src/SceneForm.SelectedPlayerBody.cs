/*
 * Applies one body type to every selected player element at once. Four menu handlers each pass an
 * NPCTYPE value to a shared helper. The helper resolves each selected handle through the
 * PlotDataManager singleton and writes the value into the element's body-type property.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    public partial class SceneForm : Form, IView
    {

        private void ChangeSelectedPlayerBody(int nBodyType)
        {
            foreach (uint handle in SelectedElements)
            {
                KElement element = PlotDataManager.Instance.GetElement(handle);
                // Mixed selections work, because elements of any other object type are skipped and
                // keep their properties.
                if (element.MovieObject.Type == EnumObjectType.MOT_PLAYER)
                {
                    element.MovieObject[EnumPropertyType.EPT_MoviePlayer_BodyType] = nBodyType;
                }
            }
        }

        private void buttonItem_ChangeSelectedToM1_Click(object sender, EventArgs e)
        {
            ChangeSelectedPlayerBody((int)NPCTYPE.NPC_M1);
        }

        private void buttonItem_ChangeSelectedToM2_Click(object sender, EventArgs e)
        {
            ChangeSelectedPlayerBody((int)NPCTYPE.NPC_M2);
        }

        private void buttonItem_ChangeSelectedToF1_Click(object sender, EventArgs e)
        {
            ChangeSelectedPlayerBody((int)NPCTYPE.NPC_F1);
        }

        private void buttonItem_ChangeSelectedToF2_Click(object sender, EventArgs e)
        {
            ChangeSelectedPlayerBody((int)NPCTYPE.NPC_F2);
        }

        private void buttonItemPlayer_Click(object sender, EventArgs e)
        {

        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, never from the
            // finalizer path, where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
