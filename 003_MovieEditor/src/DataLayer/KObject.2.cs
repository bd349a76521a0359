/*
 * Creates scene objects of many kinds and fills each one's initial keyed values. KObject.Create
 * maps an EnumObjectType to a concrete subclass, stamps type, ID, generated name, instance kind
 * and template index, and then calls the virtual Init. The shared Init adds text, resource name,
 * initial and current transforms and an element ID. Most of the transform values are pulled from
 * CommandHelper by the object's ID, so Create sets the ID before Init runs. Each subclass
 * overrides Init to add its own keys, either before or after the base entries, and KPlayerObject
 * also reacts to a body-type change.
 */
using ResourcePack;

namespace MovieEditor.DataLayer
{
    // 对象类
    public class KObject : KBaseClass
    {
        /// <summary>
        /// Set by Create and readable or writable through Type.
        /// </summary>
        private EnumObjectType m_Type;
        // 资源类型
        private EnumResourceType m_ResourceType;
        /// <summary>
        /// Reads whatever the EPT_RESOURCE_NAME entry holds. Init sets it to string.Empty, and a
        /// non-string entry would fail the cast.
        /// </summary>
        public string ResourceName { get { return (string)this[EnumPropertyType.EPT_RESOURCE_NAME]; } }
        public EnumResourceType ResourceType { get { return m_ResourceType; } set { m_ResourceType = value; } }

        /// <summary>
        /// Looks the resource name up in ResourceHelper on every read and returns -1 when no
        /// resource is found, which includes the empty name set at Init.
        /// </summary>
        public int ResourceID { get
        {
            KResourceInfo resInfo = ResourceHelper.Instance.GetResource(ResourceName);
            if (resInfo == null)
            {
                return -1;
            }
            return resInfo.ResourceID;

        } }

        /// <summary>
        /// A type with no case here, such as MOT_TRACKPOINT, leaves obj null, and Create returns
        /// null without running any setup.
        /// </summary>
        public static KObject Create(EnumObjectType type, uint id)
        {
            KObject obj = null;
            switch (type)
            {
                case EnumObjectType.MOT_ACTOR:
                    obj = new KActorObject();
                    break;
                case EnumObjectType.MOT_CAMERA:
                    obj = new KCameraObject();
                    break;
                case EnumObjectType.MOT_GLOBAL:
                    obj = new KGlobalObject();
                    break;
                case EnumObjectType.MOT_DATATRACK:
                    obj = new KDataTrack();
                    break;
                case EnumObjectType.MOT_DIRECTOR:
                    obj = new KObjectDirector();
                    break;
                case EnumObjectType.MOT_NODE:
                    obj = new KNodeObject();
                    break;
                case EnumObjectType.MOT_PLAYER:
                    obj = new KPlayerObject();
                    break;
                case EnumObjectType.MOT_STATUS:
                    obj = new KObjectStatus();
                    break;
                case EnumObjectType.MOT_GROUP:
                    obj = new KObjectGroup();
                    break;
                case EnumObjectType.MOT_POINTLIGHT:
                    obj = new KObjectPointLight();
                    break;
                case EnumObjectType.MOT_DIRECTIONALLIGHT:
                    obj = new KObjectDirectionalLight();
                    break;
                case EnumObjectType.MOT_SPOTLIGHT:
                    obj = new KObjectSpotLight();
                    break;
                case EnumObjectType.MOT_MATERIAL:
                    obj = new KObjectMaterial();
                    break;
                default:
                    break;
            }
            // The order matters: m_ID must be set before Init, because Init queries CommandHelper
            // by ID. The name joins the enum name and the ID, e.g. MOT_ACTOR with id 7 gives
            // "MOT_ACTOR7". The template index is the integer value of the type, the same key
            // PropertyTemplate uses for object tables.
            if (obj != null)
            {
                obj.m_Type = type;
                obj.m_ID = id;
                obj.Name = type.ToString() + id;
                obj.m_InstanceType = EnumInstanceType.EIT_Object;
                obj.m_nPropertyTemplateID = (int)type;
                obj.Init();
            }
            return obj;
        }

        /// <summary>
        /// Name has already been set by Create when this runs, so EPT_TEXT starts as the generated
        /// name. The element ID starts at -1.
        /// </summary>
        public virtual void Init()
        {
            AddKValue(EnumPropertyType.EPT_TEXT, this.Name);
            AddKValue(EnumPropertyType.EPT_RESOURCE_NAME, string.Empty);
            KTRSValue TransInit = (KTRSValue)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Object_InitTrans, 0);
            AddKValue(EnumPropertyType.EPT_Object_InitTrans, TransInit);
            KTRSValue TransAction = (KTRSValue)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Object_Trans, 0);
            AddKValue(EnumPropertyType.EPT_Object_Trans, TransAction);
            int Element = -1 ;
            AddKValue(EnumPropertyType.EPT_Object_ElementID, Element);
        }

        /// <summary>
        /// The setter changes only the stored enum, not the template index or name assigned in
        /// Create.
        /// </summary>
        public EnumObjectType Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }
    }

    // 节拍追踪点
    public class KDataTrack : KObject
    {
        public KDataTrack()
        {
        }

        /// <summary>
        /// Unlike the other subclasses, the key point and the visibility flag (true) are added
        /// before base.Init adds the shared entries.
        /// </summary>
        public override void Init()
        {
            KTrack track = (KTrack)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Data_Track_KeyPoint, 0);
            AddKValue(EnumPropertyType.EPT_Data_Track_KeyPoint, track);

            bool bLoop = true;
            AddKValue(EnumPropertyType.EPT_Object_Visable, bLoop);

            base.Init();
        }
    }

    //摄像机对象类
    public class KCameraObject : KObject
    {
        public KCameraObject()
        {
        }

        /// <summary>
        /// The enable flag and the two target positions come from CommandHelper by ID. A null or
        /// differently typed result fails the unboxing or cast. Visibility starts as true.
        /// </summary>
        public override void Init()
        {
            base.Init();

            bool bEnable = (bool)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Object_Camera_Enable, 0);
            AddKValue(EnumPropertyType.EPT_Object_Camera_Enable, bEnable);

            bool bIsVisable = true;
            AddKValue(EnumPropertyType.EPT_Object_Visable, bIsVisable);

            Positon3D localPos = (Positon3D)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Object_CameraTarget_Trans, 0);
            AddKValue(EnumPropertyType.EPT_Object_CameraTarget_Trans, localPos);



            Positon3D initPos = (Positon3D)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Object_CameraTarget_InitTrans, 0);
            AddKValue(EnumPropertyType.EPT_Object_CameraTarget_InitTrans, initPos);
        }
    }

    // 角色对象类
    public class KActorObject : KObject
    {
        public KActorObject()
        {
        }

        /// <summary>
        /// The two values come from the editor-wide configuration rather than from the object's ID,
        /// so every new actor starts with the current config settings.
        /// </summary>
        public override void Init()
        {
            base.Init();
            bool IsRealTimeInterpolate = EditorConfig.Instance.ActorRealTimeInterpolate;
            AddKValue(EnumPropertyType.EPT_MovieActor_IsRealTimeInterpolate, IsRealTimeInterpolate);

            float FlexibleBodyImportance = EditorConfig.Instance.ActorFlexibleBodyImportance;
            AddKValue(EnumPropertyType.EPT_MovieActor_FlexibleBodyImportance, FlexibleBodyImportance);
        }
    }

    // 全局对象类
    public class KGlobalObject : KObject
    {
        public KGlobalObject()
        {
        }

        public override void Init()
        {
            base.Init();
            bool bIsVisable = true;
            AddKValue(EnumPropertyType.EPT_Object_Visable, bIsVisable);
        }
    }

    /// <summary>
    /// 节点对象类
    /// </summary>
    public class KNodeObject : KObject
    {

        public KNodeObject()
        {
        }

        public override void Init()
        {
            base.Init();

            string strText = (string)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Object_Node_Text, 0);
            AddKValue(EnumPropertyType.EPT_Object_Node_Text, strText);
        }
    }

    /// <summary>
    /// Player对象类
    /// </summary>
    public class KPlayerObject : KObject
    {
        public KPlayerObject()
        {
        }

        /// <summary>
        /// Starts visible, with sockets hidden and body type 0.
        /// </summary>
        public override void Init()
        {
            base.Init();
            bool bIsVisable = true;
            AddKValue(EnumPropertyType.EPT_Object_Visable, bIsVisable);
            bool bHideSocket = true;
            AddKValue(EnumPropertyType.EPT_MoviePlayer_HideSocket, bHideSocket);
            int bodyType = 0;
            AddKValue(EnumPropertyType.EPT_MoviePlayer_BodyType, bodyType);
        }

        /// <summary>
        /// Only a change to the body type is forwarded, sending the new int value and this object's
        /// ID to CommandHelper. Every other property change does nothing here.
        /// </summary>
        public override void AfterValueChange(EnumPropertyType eType)
        {
            if (eType == EnumPropertyType.EPT_MoviePlayer_BodyType)
            {
                int bodyType = (int)this[EnumPropertyType.EPT_MoviePlayer_BodyType];
                CommandHelper.ChangePlayerBodyByObjectID(ID, bodyType);
            }
        }
    }

    // 导演对象类
    public class KObjectDirector : KObject
    {
        public KObjectDirector()
        {
        }

        public override void Init()
        {
            base.Init();
        }
    }

    // 状态对象类
    public class KObjectStatus : KObject
    {
        public KObjectStatus()
        {
        }
        public override void Init()
        {
            base.Init();
        }
    }

    // 组对象类
    public class KObjectGroup : KObject
    {
        public KObjectGroup()
        {
        }

        public override void Init()
        {
            base.Init();
            bool bIsVisable = true;
            AddKValue(EnumPropertyType.EPT_Object_Visable, bIsVisable);
        }
    }
    /// <summary>
    /// 点光源对象类
    /// </summary>
    public class KObjectPointLight : KObject
    {
        public KObjectPointLight()
        {
        }

        public override void Init()
        {
            base.Init();

            // Every light property is fetched by ID and unboxed to an exact type. For example, a
            // boxed double where float is expected throws InvalidCastException.
            float fLightSize = (float)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_PointLight_Radius, 0);
            AddKValue(EnumPropertyType.EPT_PointLight_Radius, fLightSize);
            System.Drawing.Color colorLight = (System.Drawing.Color)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_PointLight_Color, 0);
            AddKValue(EnumPropertyType.EPT_PointLight_Color, colorLight);
            float fIntensity = (float)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Light_Intensity, 0);
            AddKValue(EnumPropertyType.EPT_Light_Intensity, fIntensity);

            bool bCastShadow = (bool)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Light_CastShadow, 0);
            AddKValue(EnumPropertyType.EPT_Light_CastShadow, bCastShadow);
            float fNearPlace = (float)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Light_NearPlane, 0);
            AddKValue(EnumPropertyType.EPT_Light_NearPlane, fNearPlace);
            float fDepthBias = (float)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Light_DepthBias, 0);
            AddKValue(EnumPropertyType.EPT_Light_DepthBias, fDepthBias);
            int nTexSizeType = (int)CommandHelper.GetObjectProperty(this.ID, EnumPropertyType.EPT_Light_TextureSizeMode, 0);
            AddKValue(EnumPropertyType.EPT_Light_TextureSizeMode, nTexSizeType);
        }
    }
}
