/*
 * Kinds of timeline track; EM_Count equals the number of kinds declared before it (8).
 */
using MovieEditor.History;
using MovieEditor.DataLayer;

namespace MovieEditor.TimeLine
{
	public enum EM_TimeLineType
	{
		EM_X, // Not use, for compatible
		EM_XY,
		EM_XYZ,
		EM_XYZW,
		EM_Color,
		EM_IKBone,
		EM_Material,
		EM_RCParameterGroup,
		EM_Count
	};
}
