/*
 * Defines season, disaster and flex-effect enums whose Display attributes carry Chinese display
 * names.
 */
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Controls;
using MovieEditor.Managers;
using MovieEditor.TimeLine;
using MovieEditor.Environment;
using MovieEditor.DataLayer;
using MovieEditor.History;
using ResourcePack;
using MovieEditor.Controller;

using MovieEditor.Property;

namespace MovieEditor
{
    /// <summary>
    /// Each season is a single bit, so several fit in one value, e.g. Spring | Autumn = 5; no Flags
    /// attribute is applied.
    /// </summary>
    public enum SeasonType
    {
        [Display(Name = "春")]
        Spring = 0x00000001,
        [Display(Name = "夏")]
        Summer = 0x00000002,
        [Display(Name = "秋")]
        Autumn = 0x00000004,
        [Display(Name = "冬")]
        Winter = 0x00000008,
    }

    /// <summary>
    /// Each disaster is a distinct bit from 0x01 to 0x40, so states combine with OR, e.g. Fire |
    /// Famine = 0x41.
    /// </summary>
    public enum DisasterState
    {
        [Display(Name = "火灾")]
        Fire = 0x00000001,
        [Display(Name = "虫灾")]
        InsectsPlague = 0x00000002,
        [Display(Name = "疫病")]
        Disease = 0x00000004,
        [Display(Name = "畜疫")]
        LivestockDesease = 0x00000008,
        [Display(Name = "龙卷风")]
        Tornado = 0x00000010,
        [Display(Name = "地震")]
        EarthQuake = 0x00000020,
        [Display(Name = "饥荒")]
        Famine = 0x00000040
    }

    /// <summary>
    /// Unlike the two enums above, these values are the ordinals 0 and 1, not bits.
    /// </summary>
    public enum FlexEffectType
    {
        [Display(Name = "流体")]
        Fluid = 0,
        [Display(Name = "碎屑")]
        Rag = 1
    }
}
