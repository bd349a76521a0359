/*
 * Builds the plot-level property set. Create reads three boolean flags from the engine and
 * registers them with AddKValue, then adds three string properties that start empty. It tags the
 * instance as a plot with template ID 0.
 */
using System;
using System.Windows.Forms;

namespace MovieEditor.DataLayer
{
    public class KPlotProperty : KBaseClass
    {
        public static KPlotProperty Create()
        {
            KPlotProperty rPlotProperty = new KPlotProperty();
            rPlotProperty.Init();
            rPlotProperty.m_InstanceType = EnumInstanceType.EIT_Plot;
            rPlotProperty.m_nPropertyTemplateID = 0;
            return rPlotProperty;
        }

        /// <summary>
        /// The bool casts throw if the engine returns null or a non-bool value. The exception is
        /// shown in a message box, and the remaining AddKValue calls are skipped.
        /// </summary>
        public void Init()
        {
            try
            {
                bool flag = (bool)CommandHelper.GetPlotProperty(EnumPropertyType.EPT_Plot_EnableGameDOF);
                bool flag1 = (bool)CommandHelper.GetPlotProperty(EnumPropertyType.EPT_Plot_DisableGameBGMusic);
                bool flag2 = (bool)CommandHelper.GetPlotProperty(EnumPropertyType.EPT_Plot_EnableGameMusic);
                AddKValue(EnumPropertyType.EPT_Plot_EnableGameDOF, flag);
                AddKValue(EnumPropertyType.EPT_Plot_DisableGameBGMusic, flag1);
                AddKValue(EnumPropertyType.EPT_Plot_EnableGameMusic, flag2);

                String NilStr = "";        // 剧情环境配置，开始时为空
                AddKValue(EnumPropertyType.EPT_Plot_EnvConfig, NilStr);
                AddKValue(EnumPropertyType.EPT_Plot_PostRenderConfig, NilStr);

                // RCidx also starts as an empty string, like the two configuration entries.
                AddKValue(EnumPropertyType.EPT_Plot_RCidx, NilStr);
            }
            catch (Exception ex)
            {
                String Info = "KPlotProperty.Init ：" + ex.Message;
                MessageBox.Show(Info);
            }
        }
};
}
