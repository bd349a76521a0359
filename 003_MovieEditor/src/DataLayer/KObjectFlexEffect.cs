
/*
 * Defines a flex effect object whose Init registers sixteen properties through AddKValueByObject,
 * one type argument per property. They cover type, entity count, box, position, weight, lifetime,
 * color, material and emission settings. The fluid and rag subclasses override Init only to call
 * it, so they carry exactly the same property set.
 */
namespace MovieEditor.DataLayer
{
    public  class KObjectFlexEffect : KObject
    {
        public KObjectFlexEffect() : base()
        {
           
        }
        public override void Init()
        {
            base.Init();
            // Unlike AddKValue, no value is passed here. Each call gives only the property and its
            // value type T, so changing a property's type means changing T on its line.
            this.AddKValueByObject<int>(EnumPropertyType.EPT_FLEXEFFECT_Type);
            this.AddKValueByObject<int>(EnumPropertyType.EPT_FLEXEFFECT_EntityCount);
            this.AddKValueByObject<KVector3>(EnumPropertyType.EPT_FLEXEFFECT_BOX);
            this.AddKValueByObject<KVector3>(EnumPropertyType.EPT_FLEXEFFECT_LocalPos);
            this.AddKValueByObject<bool>(EnumPropertyType.EPT_FLEXEFFECT_AlwaysAroundPlayer);
            this.AddKValueByObject<KVector4>(EnumPropertyType.EPT_FLEXEFFECT_Quad);
            this.AddKValueByObject<bool>(EnumPropertyType.EPT_FLEXEFFECT_IsSquare);
            this.AddKValueByObject<KVector2>(EnumPropertyType.EPT_FLEXEFFECT_Weight);
            this.AddKValueByObject<KIntVector2>(EnumPropertyType.EPT_FLEXEFFECT_LifeTime);
            this.AddKValueByObject<System.Drawing.Color>(EnumPropertyType.EPT_FLEXEFFECT_Color);
            this.AddKValueByObject<string>(EnumPropertyType.EPT_FLEXEFFECT_Material);
            this.AddKValueByObject<bool>(EnumPropertyType.EPT_FLEXEFFECT_IsEmitter);
            this.AddKValueByObject<int>(EnumPropertyType.EPT_FLEXEFFECT_Emittance);
            this.AddKValueByObject<KVector3>(EnumPropertyType.EPT_FLEXEFFECT_EmitDir);
            this.AddKValueByObject<float>(EnumPropertyType.EPT_FLEXEFFECT_EmitSpeed);
            this.AddKValueByObject<bool>(EnumPropertyType.EPT_FLEXEFFECT_IsEmitCyclic);
            
        }
    }

    /// <summary>
    /// Fluid variant; its Init adds nothing beyond the base flex effect set.
    /// </summary>
    public class KObjectFlexEffectFluid:KObjectFlexEffect
    {
        public override void Init()
        {
            base.Init();
        }
    }

    public class KOBjectFlexEffectRag:KObjectFlexEffect
    {
        public override void Init()
        {
            base.Init();
        }
    }

   
}
