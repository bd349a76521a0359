/*
 * Builds the plot-level property set by reading the engine's current plot settings through
 * CommandHelper and storing them as KValues. Create runs Init and then marks the instance as a
 * plot with property template 0.
 */
using System;
using System.Windows.Forms;

namespace MovieEditor.DataLayer
{
    public class KPlotProperty : KBaseClass
    {
        public static KPlotProperty Create()
        {
            KPlotProperty property = new KPlotProperty();
            property.Init();
            property.m_InstanceType = EnumInstanceType.EIT_Plot;
            property.m_nPropertyTemplateID = 0;
            return property;
        }

        public void Init()
        {
            try
            {
                // The casts need the engine to return a bool or an int. A failure throws and shows
                // a message box, and the values added before the failure stay in place.
                bool bGameDof = (bool) CommandHelper.GetPlotProperty(EnumPropertyType.EPT_Plot_EnableGameDOF);
                bool bPlotMode = (bool) CommandHelper.GetPlotProperty(EnumPropertyType.EPT_Plot_DisableGameBGMusic);
                bool bPlotMode2 = (bool) CommandHelper.GetPlotProperty(EnumPropertyType.EPT_Plot_EnableGameMusic);
                int nResolutionX = (int) CommandHelper.GetPlotProperty(EnumPropertyType.EPT_Plot_ResolutionX);
                int nResolutionY = (int)CommandHelper.GetPlotProperty(EnumPropertyType.EPT_Plot_ResolutionY);
                AddKValue(EnumPropertyType.EPT_Plot_EnableGameDOF, bGameDof);
                AddKValue(EnumPropertyType.EPT_Plot_DisableGameBGMusic, bPlotMode);
                AddKValue(EnumPropertyType.EPT_Plot_EnableGameMusic, bPlotMode2);
                // The five config properties start empty rather than being read from the engine.
                string temp = "";
                AddKValue(EnumPropertyType.EPT_Plot_EnvConfig, temp);
                AddKValue(EnumPropertyType.EPT_Plot_PlayerEnvConfig, temp);
                AddKValue(EnumPropertyType.EPT_Plot_PostRenderConfig, temp);
                AddKValue(EnumPropertyType.EPT_Plot_RCidx, temp);
                AddKValue(EnumPropertyType.EPT_Plot_PlayerSpotLightEnvConfig, temp);
                AddKValue(EnumPropertyType.EPT_Plot_ResolutionX, nResolutionX);
                AddKValue(EnumPropertyType.EPT_Plot_ResolutionY, nResolutionY);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("KPlotProperty.Init ：" + ex.Message);
            }
        }

    }
}
