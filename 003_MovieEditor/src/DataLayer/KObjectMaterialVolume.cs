
/*
 * Registers a material volume's nine properties through AddKValueByObject. Six are floats covering
 * extinction, noise, phase and box edge attenuation, two are colors for albedo and emissive, and
 * one is a KVector3 for noise texture coordinate scale. No values are given in code, and the class
 * declares no constructor, so the default one is used.
 */
namespace MovieEditor.DataLayer
{
    public class KObjectMaterialVolume : KObject
    {
        public override void Init()
        {
            base.Init();

            this.AddKValueByObject<float>(EnumPropertyType.EPT_MATERIAL_VOLUME_Extinction);
            this.AddKValueByObject<float>(EnumPropertyType.EPT_MATERIAL_VOLUME_NoiseWeight);
            this.AddKValueByObject<float>(EnumPropertyType.EPT_MATERIAL_VOLUME_NoiseCustomTranslation);
            this.AddKValueByObject<float>(EnumPropertyType.EPT_MATERIAL_VOLUME_NoisePowValue);
            this.AddKValueByObject<float>(EnumPropertyType.EPT_MATERIAL_VOLUME_Phase);
            this.AddKValueByObject<float>(EnumPropertyType.EPT_MATERIAL_VOLUME_BoxEdgeAttenuation);
            this.AddKValueByObject<System.Drawing.Color>(EnumPropertyType.EPT_MATERIAL_VOLUME_Albedo);
            this.AddKValueByObject<System.Drawing.Color>(EnumPropertyType.EPT_MATERIAL_VOLUME_Emissive);
            this.AddKValueByObject<KVector3>(EnumPropertyType.EPT_MATERIAL_VOLUME_NoiseTexCoordScale);
        }
    }
}
