/*
 * Declares small shared editor types: sound categories, the three transform kinds, clip transition
 * types and a float range.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MovieEditor.DataLayer;
using MovieEditor.History;
using MovieEditor.Property;
using MovieEditor.Managers;

namespace MovieEditor
{
    public enum EnumSoundType
    {
        BG_MUSIC = 0, //背景音
        UI_SOUND,     //UI音效
        UI_ERROR_SOUND,     //UI音效
        SCENE_SOUND,   //场景音效
        CHARACTER_SOUND,  //角色音效
        CHARACTER_SPEAK,   //角色对话
        FRESHER_TIP,   //新手提示
        SYSTEM_TIP,  //系统提示
        TREATYANI_SOUND, // 密约ani音效 -v-
        WARNING_SOUND  //警惕音效
    }

    
    internal enum TransType
    {
        Translation = 0,
        Rotation,
        Scaling
    };

    /// <summary>
    /// Member names are Chinese (cross-fade, fade in, fade out); the int base and explicit values
    /// fix them at 0–2.
    /// </summary>
    public enum EnumTransitionType : int
    {
        交叉过渡 = 0,
        淡入 = 1,
        淡出 = 2,
    };

    /// <summary>
    /// A default Randomfloat has both Min and Max at 0.
    /// </summary>
    public struct Randomfloat
    {
        public System.Single Max;
        public System.Single Min;
    };
}
