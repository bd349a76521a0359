/*
 * Camera-binding action. On Init it registers its bind properties. Socket name, source element and
 * the edit-transform flag start at fixed defaults, while bind type, roll flag and camera type are
 * read from the engine for this action's ID. When the edit-transform flag is switched on, it asks
 * every view to start bind-transform editing. It also keeps the ID of the element being edited,
 * and frame keying is allowed only while that ID holds a value other than 0xffffffff.
 */
using MovieEditor.TimeLine;
using MovieEditor;
using ResourcePack;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 摄影机绑定的Action
    /// </summary>
    public class KActionCameraBind : KActionKeyTrack
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            base.Init();

            //关联部分
            string sName = "";
            // Unlike the bind type below, these start from fixed defaults instead of being read
            // from the engine.
            AddKValue(EnumPropertyType.EPT_Action_Bind_SocketName, sName);
            int nElementID = -1;
            AddKValue(EnumPropertyType.EPT_Action_Bind_SourceElementID, nElementID);
            int nBindType = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Bind_Type, 0);
            AddKValue(EnumPropertyType.EPT_Action_Bind_Type, nBindType);

            //编辑绑定的内容
            bool bEditTrans = false;
            AddKValue(EnumPropertyType.EPT_Action_Bind_EditTrans, bEditTrans);

            //是否是摇头相机
            bool bEnableRoll = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Bind_EnableRoll, 0);
            AddKValue(EnumPropertyType.EPT_Action_Bind_EnableRoll, bEnableRoll);

            //相机Action类型
            int nCameraActionType = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Bind_CameraType, 0);
            AddKValue(EnumPropertyType.EPT_Action_Bind_CameraType, nCameraActionType);
        }
        /// <summary>
        /// 属性值被成功更改
        /// </summary>
        /// <param name="eType">更改的类型</param>
        public override void AfterValueChange(EnumPropertyType eType)
        {
            //编辑相机的绑定变换
            if ((EnumPropertyType.EPT_Action_Bind_EditTrans == eType) && (bool)this[EnumPropertyType.EPT_Action_Bind_EditTrans])
            {
                // Views are notified only when the change turns the flag on; turning it off sends
                // nothing from here.
                PlotDataManager.Instance.UpdateAllView(this, ViewEventId.EditBindTrans, this, null);
            }
        }

        /// <summary>
        /// 是否最外层相机被选中状态
        /// </summary>
        private uint m_nEditElementID = 0xffffffff;

        /// <summary>
        /// 最外层的相机的ElementId
        /// </summary>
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
        /// <summary>
        /// 确定当前情况下该Action是否可以被键控
        /// </summary>
        /// <returns></returns>
        public override bool IsCanFrameKey()
        {
            // The field starts at 0xffffffff, so a fresh action cannot be keyed until
            // EditElementID is assigned.
            return (m_nEditElementID != 0xffffffff);
        }
    }
}
