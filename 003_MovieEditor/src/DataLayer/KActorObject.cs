

/*
 * Sets up a movie actor's property table by calling the base Init and then registering one value
 * per property type with AddKValue. Two starting values come from the editor-wide EditorConfig
 * singleton. Most are read for this object's ID through CommandHelper.GetObjectProperty. A few are
 * fixed in code. Each query result is cast hard to one exact type, so a query that returns
 * anything else stops Init with an exception.
 */
namespace MovieEditor.DataLayer
{
    public class KActorObject : KObject
    {
        public KActorObject()
        {
        }

        /// <summary>
        /// base.Init() runs before any actor key is added, so the actor keys are registered after
        /// whatever the base setup does, in the order written below.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // These two are read from the shared EditorConfig instance rather than from the object
            // by ID. While the config is unchanged, every actor initialized this way starts with
            // the same real-time interpolation flag and flexible body importance.
            bool bIsRealTimeInterpolate = EditorConfig.Instance.ActorRealTimeInterpolate;
            AddKValue(EnumPropertyType.EPT_MovieActor_IsRealTimeInterpolate, bIsRealTimeInterpolate);

            float fFlexibleBodyImportance = EditorConfig.Instance.ActorFlexibleBodyImportance;
            AddKValue(EnumPropertyType.EPT_MovieActor_FlexibleBodyImportance, fFlexibleBodyImportance);

            // Each query below unboxes the returned object straight to bool, float, int or string.
            // A different boxed type, such as a double where float is expected, makes the cast
            // throw, and so does null for a value type. Init then stops partway, with only the
            // keys added so far.
            bool bEnableAutoScaleWhenBinded = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_MovieActor_EnableAutoScaleWhenBinded, 0);
            AddKValue(EnumPropertyType.EPT_MovieActor_EnableAutoScaleWhenBinded, bEnableAutoScaleWhenBinded);

            // The four auto-scale values share one local, fVal, which is reassigned before each
            // AddKValue, so each key gets the value read just before it.
            float fVal = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_MovieActor_AutoScaleValueMale, 0);
            AddKValue(EnumPropertyType.EPT_MovieActor_AutoScaleValueMale, fVal);

            fVal = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_MovieActor_AutoScaleValueLittleBoy, 0);
            AddKValue(EnumPropertyType.EPT_MovieActor_AutoScaleValueLittleBoy, fVal);

            fVal = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_MovieActor_AutoScaleValueFemale, 0);
            AddKValue(EnumPropertyType.EPT_MovieActor_AutoScaleValueFemale, fVal);

            fVal = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_MovieActor_AutoScaleValueLittleGirl, 0);
            AddKValue(EnumPropertyType.EPT_MovieActor_AutoScaleValueLittleGirl, fVal);

            string strDefaultAniName = (string)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_MovieActor_DefaultAniName, 0);
            AddKValue(EnumPropertyType.EPT_MovieActor_DefaultAniName, strDefaultAniName);

            bool bEnableFlexibleAnimation = (bool)CommandHelper.GetObjectProperty( ID, EnumPropertyType.EPT_MovieActor_EnableFlexibleAnimation, 0);
            AddKValue(EnumPropertyType.EPT_MovieActor_EnableFlexibleAnimation, bEnableFlexibleAnimation);

            // The locals bFxaa, bNotScaleAni and fZCartonRange carry the RtxForceEnable,
            // RtxForceDisable and RtxRadius values. Only the property type passed to AddKValue
            // decides which key each value lands in.
            bool bFxaa = (bool)CommandHelper.GetObjectProperty( ID, EnumPropertyType.EPT_MovieActor_RtxForceEnable, 0);
            AddKValue(EnumPropertyType.EPT_MovieActor_RtxForceEnable, bFxaa);

            bool bNotScaleAni = (bool)CommandHelper.GetObjectProperty( ID, EnumPropertyType.EPT_MovieActor_RtxForceDisable, 0);
            AddKValue(EnumPropertyType.EPT_MovieActor_RtxForceDisable, bNotScaleAni);

            float fZCartonRange = (float)CommandHelper.GetObjectProperty( ID, EnumPropertyType.EPT_MovieActor_RtxRadius, 0);
            AddKValue(EnumPropertyType.EPT_MovieActor_RtxRadius, fZCartonRange);

            // MaterialDetail is not queried; a freshly constructed KIntVector2 is registered as
            // its starting value.
            KIntVector2 MaterialDetailRange = new KIntVector2();
            AddKValue(EnumPropertyType.EPT_MovieActor_MaterialDetail, MaterialDetailRange);

            bool bIsCreateApex = (bool)CommandHelper.GetObjectProperty( ID, EnumPropertyType.EPT_MovieActor_IsCreateApex, 0);
            AddKValue( EnumPropertyType.EPT_MovieActor_IsCreateApex, bIsCreateApex);

            bool bIsFMainPlayer = (bool)CommandHelper.GetObjectProperty( ID, EnumPropertyType.EPT_MovieActor_IsMainPlayer, 0);
            AddKValue(EnumPropertyType.EPT_MovieActor_IsMainPlayer, bIsFMainPlayer);

            bool bEnableDecal = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_MovieActor_EnableDecal, 0);
            AddKValue(EnumPropertyType.EPT_MovieActor_EnableDecal, bEnableDecal);

            int nLodLevel = (int)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_MovieActor_LodLevel, 0);
            AddKValue(EnumPropertyType.EPT_MovieActor_LodLevel, nLodLevel);

            int nCullLevel = (int)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_MovieActor_CullLevel, 0);
            AddKValue(EnumPropertyType.EPT_MovieActor_CullLevel, nCullLevel);

			bool bEnableCombiMesh = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_MovieActor_EnableCombiMesh, 0);
			AddKValue(EnumPropertyType.EPT_MovieActor_EnableCombiMesh, bEnableCombiMesh);

            int nExportModelFlag = (int)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_MovieActor_Editor_SceneNodeModelFlag, 0);
            AddKValue(EnumPropertyType.EPT_MovieActor_Editor_SceneNodeModelFlag, nExportModelFlag);

            // TagName and BodyDefIni start as empty strings instead of being read by ID, so Init
            // never picks up an existing tag or body definition for this object.
            string strTagName = string.Empty;
            AddKValue(EnumPropertyType.EPT_MovieActor_TagName, strTagName);

            string strBodyDefIni = string.Empty;
            AddKValue(EnumPropertyType.EPT_Object_Actor_BodyDefIni, strBodyDefIni);
        }
    }
}
