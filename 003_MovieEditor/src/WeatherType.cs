/*
 * Weather kinds with Chinese display names. Values 1, 2 and 4 are separate bits, so kinds combine
 * with OR, e.g. Rain | Snow = 6.
 */
using SequenceManageWinFormControlLib;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using System.ComponentModel.DataAnnotations;

namespace MovieEditor
{
    public enum WeatherType
    {
        [Display(Name = "晴")]
        Sun = 1,
        [Display(Name = "雨")] 
        Rain = 2,
        [Display(Name = "雪")] 
        Snow = 4,
    }
}
