/*
 * Defines a bind action on a key track. Init stores the socket name, source element ID and mesh
 * name as empty or -1 defaults, and reads the effect loop flag, effect speed and bind type from
 * the engine through CommandHelper. Switching the edit-transform flag on tells every view to start
 * bind-transform editing. Frame keys are allowed only after an edit element ID has been assigned.
 */
using MovieEngine;

namespace MovieEditor.DataLayer
{
    public class KActionBind : KActionKeyTrack
    {
        /// <summary>
        /// uint.MaxValue means no edit element is assigned, and IsCanFrameKey tests against exactly
        /// this value.
        /// </summary>
        uint m_nEditElementID = uint.MaxValue;
        public uint EditElementID
        {
            get
            {
                return m_nEditElementID;
            }
            set
            {
                m_nEditElementID = value;
            }
        }
        public override void Init()
        {
            base.Init();
            string strSocket = "";
            AddKValue(EnumPropertyType.EPT_Action_Bind_SocketName, strSocket);

            int nOrgID = -1;
            AddKValue(EnumPropertyType.EPT_Action_Bind_SourceElementID, nOrgID);

            string strName = "";
            AddKValue(EnumPropertyType.EPT_Action_Bind_BindMeshName, strName);

            bool bSFXLoop = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Bind_SFXLOOP, 0);
            AddKValue(EnumPropertyType.EPT_Action_Bind_SFXLOOP, (object)bSFXLoop);

            float fSFXSpeed = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Bind_SFXSpeed, 0);
            AddKValue(EnumPropertyType.EPT_Action_Bind_SFXSpeed, (object)fSFXSpeed);

            // Always starts false and is never read from the engine, so a freshly initialised
            // action is never in transform-editing mode.
            bool bEditBindTrans = false;
            AddKValue(EnumPropertyType.EPT_Action_Bind_EditTrans, (object)bEditBindTrans);

            int nBindType = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Bind_Type, 0);
            AddKValue(EnumPropertyType.EPT_Action_Bind_Type, (object)nBindType);
        }

        public override void AfterValueChange(EnumPropertyType eType)
        {
            if (eType == EnumPropertyType.EPT_Action_Bind_EditTrans)
            {
                bool bEditTrans = (bool)this[EnumPropertyType.EPT_Action_Bind_EditTrans];
                // Only the switch to true sends EditBindTrans to the views; setting the flag back
                // to false notifies nothing.
                if (bEditTrans)
                {
                    PlotDataManager.Instance.UpdateAllView(this, ViewEventId.EditBindTrans, this, null);
                }
            }
        }
        public override bool IsCanFrameKey()
        {
            return m_nEditElementID != uint.MaxValue;
        }
    }
}
