/*
 * Builds a bind action that seeds socket name, source element, mesh name, edit-transform and bind
 * type values, reading the SFX loop, SFX speed and bind type from CommandHelper by this action's
 * ID. Turning EditTrans on notifies all views, and frame keying is allowed only after an edit
 * element ID has been set.
 */
using System;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionBind : KActionKeyTrack
    {
        public KActionBind()
        {
		}

        /// <summary>
        /// UInt32.MaxValue marks that no edit element is chosen; IsCanFrameKey tests against this
        /// value.
        /// </summary>
        private uint m_nEditElementID = UInt32.MaxValue;
        public uint EditElementID 
        {
            get { return m_nEditElementID; }
            set { m_nEditElementID = value; } 
        }

        public override void Init()
        {
            base.Init();
            
            string str = "";
            this.AddKValue(EnumPropertyType.EPT_Action_Bind_SocketName, str);

            int nId = -1;
            this.AddKValue(EnumPropertyType.EPT_Action_Bind_SourceElementID, nId);

            string strMesh = "";
            this.AddKValue(EnumPropertyType.EPT_Action_Bind_BindMeshName, strMesh);

            // These casts unbox the returned object, so each property must be held as exactly that
            // type; a boxed int will not unbox as float, for example.
            bool isSFXLoop = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Bind_SFXLOOP, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_Bind_SFXLOOP, isSFXLoop);

            float sfxSpeed = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Bind_SFXSpeed, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_Bind_SFXSpeed, sfxSpeed);

            bool isEditTrans = false;
            this.AddKValue(EnumPropertyType.EPT_Action_Bind_EditTrans, isEditTrans);

            int nType = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Bind_Type, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_Bind_Type, nType);

        }

        public override void AfterValueChange(EnumPropertyType eType)
        {
            // Fires only when EditTrans changes and is now true, so switching it off sends no view
            // event. The && keeps the bool cast from running for other property types.
            if (eType == EnumPropertyType.EPT_Action_Bind_EditTrans && (bool)this[EnumPropertyType.EPT_Action_Bind_EditTrans])
            {
                PlotDataManager.Instance.UpdateAllView(this, ViewEventId.EditBindTrans, this, null);
            }
        }

        public override bool IsCanFrameKey()
        {
            return (m_nEditElementID != UInt32.MaxValue);
        }
	}
}
