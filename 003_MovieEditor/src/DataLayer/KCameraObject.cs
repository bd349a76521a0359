

/*
 * Registers a camera's properties after base initialization. The enable flag and the look-at
 * target's current and initial positions are queried by ID, while visibility and selectability are
 * always set to true.
 */
namespace MovieEditor.DataLayer
{
    public class KCameraObject : KObject
    {
        public KCameraObject()
        {
        }

        public override void Init()
        {
            base.Init();

            // The flag must come back as a boxed bool, or the unboxing cast throws before any
            // camera key is added.
            bool bLookAtValue = (bool)CommandHelper.GetObjectProperty( ID, EnumPropertyType.EPT_Object_Camera_Enable, 0);
            AddKValue(EnumPropertyType.EPT_Object_Camera_Enable, bLookAtValue);

            bool bVisable = true;
            AddKValue(EnumPropertyType.EPT_Object_Visable, bVisable);

            bool bSelectable = true;
            AddKValue(EnumPropertyType.EPT_Object_Selectable, bSelectable);
        
            Positon3D lookAtTargetTrans= (Positon3D)CommandHelper.GetObjectProperty( ID, EnumPropertyType.EPT_Object_CameraTarget_Trans, 0);
            AddKValue(EnumPropertyType.EPT_Object_CameraTarget_Trans, lookAtTargetTrans);

            Positon3D lookAtTargetInitTrans = (Positon3D)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Object_CameraTarget_InitTrans, 0);
            AddKValue(EnumPropertyType.EPT_Object_CameraTarget_InitTrans, lookAtTargetInitTrans);

        }


    }
}
