
/*
 * Registers fixed defaults for a global object without querying it by ID. The object is visible
 * and selectable, both anchor-point export flags start false, and the anchor-point state, weather
 * type and season type start at -1.
 */
namespace MovieEditor.DataLayer
{
    public class KGlobalObject : KObject
    {
        public KGlobalObject()
        {
        }

        public override void Init()
        {
            base.Init(); 
            bool bVisable = true;
            AddKValue( EnumPropertyType.EPT_Object_Visable, bVisable);
            bool bSelectable = true;
            AddKValue( EnumPropertyType.EPT_Object_Selectable, bSelectable);
			bool bGlobalObjectUseForExportAnchorPoint = false;
			AddKValue(EnumPropertyType.EPT_GlobalObject_UseForExportAnchorPoint, bGlobalObjectUseForExportAnchorPoint);
			int nAnchorPointState = -1;
			AddKValue(EnumPropertyType.EPT_GlobalObject_AnchorPointState, nAnchorPointState);
			// These three scene anchor-point keys are also registered by KObjectGroup, with the
			// same false and -1 starting values.
			bool bGlobalObjectUseForExportSceneAnchorPoint = false;
			AddKValue(EnumPropertyType.EPT_GlobalObject_UseForExportSceneAnchorPoint, bGlobalObjectUseForExportSceneAnchorPoint);
			int nSceneAnchorPointWeatherType = -1;
			AddKValue(EnumPropertyType.EPT_GlobalObject_SceneAnchorPoint_WeatherType, nSceneAnchorPointWeatherType);

			int nSceneAnchorPointSeasonType = -1;
			AddKValue(EnumPropertyType.EPT_GlobalObject_SceneAnchorPoint_SeasonType, nSceneAnchorPointSeasonType);
		}


    }
}
