namespace MovieEditor.BodyCustom
{
    /// <summary>
    /// The body shape parameters in the order the engine takes them (EPT_Object_Actor_BodyParams,
    /// 30 ints) and BodyCustomForm lists its sliders and INI keys.
    /// </summary>
    public enum EnumBodyParam
    {
        EBP_BodyHeight,
        EBP_HeadSize,
        EBP_NeckLength,
        EBP_NeckSize,
        EBP_ShoulderWidth,
        EBP_ShoulderThick,
        EBP_ChestWidth,
        EBP_ChestThick,
        EBP_LoinWidth,
        EBP_LoinThick,
        EBP_LoinUpDown,
        EBP_BellyWidth,
        EBP_BellyThick,
        EBP_HipWidth,
        EBP_HipThick,
        EBP_LegSize,
        EBP_UpperThighSize,
        EBP_LowerThighSize,
        EBP_CalfSize,
        EBP_ArmSize,
        EBP_UpperArmSize,
        EBP_UpperForearmSize,
        EBP_LowerForearmSize,
        EBP_HandSize,
        EBP_FootSize,
        EBP_BreastSize,
        EBP_BreastAngle,
        EBP_FingerLength,
        EBP_FingerSize,
        EBP_HemlineSize,
        EBP_COUNT,
    }
}
