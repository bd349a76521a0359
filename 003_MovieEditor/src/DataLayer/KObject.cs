/*
 * Provides the common base for scene objects. Create maps an object-type enum to its subclass,
 * fills in the type, ID, default name and template index, and then calls the virtual Init, which
 * pulls starting property values from CommandHelper into the KBaseClass value list. Subclasses
 * such as KDataTrack override Init and call this version to add the shared entries: text, resource
 * name, three transforms and an element ID. ResourceName reads back from that list, and ResourceID
 * looks the name up in ResourceHelper.
 */
using System;
using System.Windows;
using ResourcePack;

namespace MovieEditor.DataLayer
{
    public class KObject : KBaseClass
    {
        // 类型拥有的属性是：
        // 1.本地变换,2.世界变换,3.名字,4.初始变换
        private EnumObjectType m_Type;

        /// <summary>
        /// Kept in a field, apart from the property list; Create does not set it.
        /// </summary>
        private EnumResourceType m_ResourceType;
        public string ResourceName
        {
            get
            {
                // Reads the EPT_RESOURCE_NAME entry; Init stores string.Empty there, and before
                // Init the indexer yields null, which the cast passes through.
                return (string)this[EnumPropertyType.EPT_RESOURCE_NAME];
            }
        }
        public EnumResourceType ResourceType
        {
            get { return m_ResourceType; }
            set { m_ResourceType = value; }
        }
        public int ResourceID
        {
            get
            {
                // A failed lookup yields -1 rather than throwing, so callers must check for -1
                // before using the ID.
                KResourceInfo resourceInfo = ResourceHelper.Instance.GetResource(ResourceName);
                if (resourceInfo == null)
                    return -1;
                return resourceInfo.ResourceID;
            }
        }

        public string TagName { get; set; }

        /// <summary>
        /// Returns null for any type without a case below, for example MOT_TRACKPOINT, which has a
        /// property template but no subclass here.
        /// </summary>
        static public KObject Create(EnumObjectType type, uint id)
        {
            KObject Initobject = null;
            switch (type)
            {
                case EnumObjectType.MOT_ACTOR:
                    Initobject = new KActorObject();
                    break;
                case EnumObjectType.MOT_CAMERA:
                    Initobject = new KCameraObject();
                    break;
                case EnumObjectType.MOT_GLOBAL:
                    Initobject = new KGlobalObject();
                    break;
                case EnumObjectType.MOT_DATATRACK:
                    Initobject = new KDataTrack();
                    break;
                case EnumObjectType.MOT_DIRECTOR:
                    Initobject = new KObjectDirector();
                    break;
                case EnumObjectType.MOT_NODE:
                    Initobject = new KNodeObject();
                    break;
                case EnumObjectType.MOT_PLAYER:
                    Initobject = new KPlayerObject();
                    break;
                case EnumObjectType.MOT_STATUS:
                    Initobject = new KObjectStatus();
                    break;
                case EnumObjectType.MOT_GROUP:
                    Initobject = new KObjectGroup();
                    break;
                case EnumObjectType.MOT_POINTLIGHT:
                    Initobject = new KObjectPointLight();
                    break;
                case EnumObjectType.MOT_DIRECTIONALLIGHT:
                    Initobject = new KObjectDirectionalLight();
                    break;
                case EnumObjectType.MOT_SPOTLIGHT:
                    Initobject = new KObjectSpotLight();
                    break;
                case EnumObjectType.MOT_MATERIAL:
                    Initobject = new KObjectMaterial();
                    break;
                case EnumObjectType.MOT_DECAL:
                    Initobject = new KObjectDecal();
                    break;
                case EnumObjectType.MOT_SCENENODE:
                    Initobject = new KObjectSceneNode();
                    break;
                case EnumObjectType.MOT_RECTLIGHT:
                    Initobject = new KObjectRectLight();
                    break;
                case EnumObjectType.MOT_FLEXEFFECT_FLUID:
                    Initobject = new KObjectFlexEffectFluid();
                    break;
                case EnumObjectType.MOT_FLEXEFFECT_RAG:
                    Initobject = new KOBjectFlexEffectRag();
                    break;
                case EnumObjectType.MOT_WwiseObject:
                    Initobject = new KObjectWwise();
                    break;
                case EnumObjectType.MOT_MATERIAL_VOLUME:
                    Initobject = new KObjectMaterialVolume();
                    break;
            }
            if (Initobject != null)
            {
                // Type is set here, not in the subclass constructors, so it always matches the
                // enum that chose the subclass.
                Initobject.m_Type = type;
                Initobject.m_ID = id;
                // The default name joins the enum name and the ID; for example MOT_CAMERA with id
                // 7 gives "MOT_CAMERA7".
                Initobject.Name = type.ToString() + id.ToString();
                Initobject.m_InstanceType = EnumInstanceType.EIT_Object;
                // The object-type value is the template index; PropertyTemplate's object map is
                // keyed the same way, by (int)EnumObjectType.
                Initobject.m_nPropertyTemplateID = (int)type;
                // Init comes last because it queries CommandHelper by ID and reads Name, both set
                // just above.
                Initobject.Init();
            }
            return Initobject;
        }

        public EnumObjectType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        /// <summary>
        /// 获取对应物体属性的值，并将值添加到属性链表中
        /// </summary>
        /// <param name="ePropertyType">待获取属性类型</param>
        protected void AddKValueByObject<T>(EnumPropertyType ePropertyType)
        {
            // The cast unboxes when T is a value type, so T must match the returned value's
            // runtime type exactly, or an InvalidCastException is thrown.
            T value = (T)CommandHelper.GetObjectProperty(ID, ePropertyType);
            AddKValue(ePropertyType, value);
        }

        /// <summary>
        /// 物体类实例化方法，初始化其基本属性
        /// </summary>
        public virtual void Init()
        {
            // The display text starts as the name that Create assigned.
            AddKValue(EnumPropertyType.EPT_TEXT, Name);
            // Stored empty so that ResourceName yields "" rather than null once Init has run.
            AddKValue(EnumPropertyType.EPT_RESOURCE_NAME, string.Empty);

            // The initial, world and local transforms are each read from CommandHelper under the
            // same ID and cast to KTRSValue.
            KTRSValue InitTrans = (KTRSValue)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Object_InitTrans);
            AddKValue(EnumPropertyType.EPT_Object_InitTrans, InitTrans);

            KTRSValue world = (KTRSValue)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Object_Trans);
            AddKValue(EnumPropertyType.EPT_Object_Trans, world);

            KTRSValue local = (KTRSValue)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Object_LocalTrans);
            AddKValue(EnumPropertyType.EPT_Object_LocalTrans, local);

            //魔术数字
            int nElementID = -1;
            // Unlike the transforms, the element ID is not queried and starts at -1.
            AddKValue(EnumPropertyType.EPT_Object_ElementID, nElementID);
            TagName = string.Empty;
        }

        /// <summary>
        /// 返回物体的文本信息
        /// </summary>
        /// <returns>物体的文本信息</returns>
        public override string ToString()
        {
            // Yields Text, so anything that formats the object as a string shows that text.
            return Text;
        }
    }
}
