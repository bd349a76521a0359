/*
 * Holds constants shared by the library, here the decimal count for Y values.
 */
namespace CurveDataManageControlLib.Utils
{
    internal static class ApplicationSetting
    {
        /// <summary>
        /// LineControler默认保留几位小数
        /// </summary>
        public const int LineControlerYDecimalCount = 2;
    }
}
