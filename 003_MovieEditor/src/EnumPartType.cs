namespace MovieEditor
{
    /// <summary>
    /// Values count up from EPT_Error = 0, so EPT_Head is 1 and EPT_NewHair is 14. Appending keeps
    /// the existing numbers stable.
    /// </summary>
    public enum EnumPartType
    {
        /// <summary>
        /// Zero is reserved for an unknown or invalid part, so a default-initialized value never
        /// names a real part.
        /// </summary>
        EPT_Error = 0,
        EPT_Head,		// 头
        EPT_Body,		// 身体
        EPT_Leg,		// 腿
        EPT_Hand,		// 手
        EPT_Belt,		// 腰带
        EPT_Plait,		// 辫子
        EPT_Bang,		// 刘海
        EPT_Face,		// 脸谱
        EPT_Hat,		// 帽子
        EPT_Tag,		// 挂件
        EPT_Cloak,		// 披风
        EPT_LGlove,	    // 左手套
        EPT_RGlove,	    // 右手套
        EPT_NewHair,   	// 头发
        EPT_InsetRightHand,

        MAPT_Head = EPT_Head,
        MAPT_Pendant = EPT_Tag,
    };

}
