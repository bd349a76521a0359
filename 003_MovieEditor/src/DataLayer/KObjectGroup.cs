
/*
 * Registers a group as visible and selectable. It also gets the same scene anchor-point export
 * flag, weather type and season type keys as KGlobalObject, starting at false, -1 and -1. None of
 * these values is read by ID.
 */
namespace MovieEditor.DataLayer
{
    public class KObjectGroup : KObject
    {
        public KObjectGroup()
        {
        }

        public override void Init()
        {
            base.Init();
            bool bVisable = true;
            AddKValue(EnumPropertyType.EPT_Object_Visable, bVisable);

            bool bSelectable = true;
            AddKValue(EnumPropertyType.EPT_Object_Selectable, bSelectable);

			bool bGlobalObjectUseForExportSceneAnchorPoint = false;
			AddKValue(EnumPropertyType.EPT_GlobalObject_UseForExportSceneAnchorPoint, bGlobalObjectUseForExportSceneAnchorPoint);
			int nSceneAnchorPointWeatherType = -1;
			AddKValue(EnumPropertyType.EPT_GlobalObject_SceneAnchorPoint_WeatherType, nSceneAnchorPointWeatherType);

			int nSceneAnchorPointSeasonType = -1;
			AddKValue(EnumPropertyType.EPT_GlobalObject_SceneAnchorPoint_SeasonType, nSceneAnchorPointSeasonType);
		}

       
    }
}
