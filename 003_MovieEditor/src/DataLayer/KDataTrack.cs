/*
 * Builds the property list for a data-track object by asking CommandHelper for each value under
 * the object's ID and storing it with AddKValue. Init adds the key-point track and a visible flag,
 * then runs the base KObject initialisation, then appends the track's extra parameters. The
 * entries therefore end up in the list in that order.
 */
using System;

namespace MovieEditor.DataLayer
{
    public class KNewTrackData
    {
        public RTS_Movie _rts;
        public EnumInterpolationType Type;
    }
    public class KDataTrack : KObject
    {
        public KDataTrack()
        {

        }

        public override void Init()
        {
            // ID must already be set, because every lookup is keyed on it; KObject.Create sets it
            // before calling Init.
            KTrack tTrack = (KTrack)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_Data_Track_KeyPoint);
            AddKValue(EnumPropertyType.EPT_Data_Track_KeyPoint, tTrack);

            // Visibility is not queried from CommandHelper; each data track starts visible.
            bool bVisable = true;
            AddKValue(EnumPropertyType.EPT_Object_Visable, bVisable);

            // Runs after the two entries above, so the name, resource and transform entries that
            // the base adds come after them in the list.
            base.Init();
            // Each cast needs the returned object to have exactly this type, which for int, float,
            // bool and the enum means the exact boxed type; otherwise an InvalidCastException is
            // thrown.
            int iNumSegments = (int)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_ControlNum);
            AddKValue(EnumPropertyType.EPT_DATATRACK_EXPARAM_ControlNum, iNumSegments);
            float startRadian = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_StartRadian);
            AddKValue(EnumPropertyType.EPT_DATATRACK_EXPARAM_StartRadian, startRadian);
            float fRadius = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_Radius);
            AddKValue(EnumPropertyType.EPT_DATATRACK_EXPARAM_Radius, fRadius);
            bool bClockWise = (bool)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_IfColockWise);
            AddKValue(EnumPropertyType.EPT_DATATRACK_EXPARAM_IfColockWise, bClockWise);
            float fArcLength = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_ArcLength);
            AddKValue(EnumPropertyType.EPT_DATATRACK_EXPARAM_ArcLength, fArcLength);
            float fEndRadiusRadio = (float)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_EndRadiusRadio);
            AddKValue(EnumPropertyType.EPT_DATATRACK_EXPARAM_EndRadiusRadio, fEndRadiusRadio);
            EnumDataTrackType dType = (EnumDataTrackType)CommandHelper.GetObjectProperty(ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_TrackType);
            AddKValue(EnumPropertyType.EPT_DATATRACK_EXPARAM_TrackType, dType);
        }
    }
}
