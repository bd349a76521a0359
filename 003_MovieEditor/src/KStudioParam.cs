using System.Windows.Forms;

namespace MovieEditor
{
    /// <summary>
    /// The camera depth-of-field values the post-render sliders map onto.
    /// </summary>
    public enum EumCameraSlider
    {
        DOF_Near,
        DOF_FALL,
        DOF_Dis,
    }

    /// <summary>
    /// Editor-wide studio settings used by the post-render panel: the value range behind each
    /// camera slider (the same ranges as the panel's numeric boxes) and the export folder.
    /// </summary>
    public static class KStudioParam
    {
        public static string strPostProcessExportFolder = Application.StartupPath + "\\PostProcess";

        public static float MaxValueOfCameraForSlider(EumCameraSlider eSlider)
        {
            switch (eSlider)
            {
                case EumCameraSlider.DOF_FALL:
                    return 700000.0f;
                default:
                    return 100000.0f;
            }
        }

        public static float MinValueOfCameraForSlider(EumCameraSlider eSlider)
        {
            switch (eSlider)
            {
                case EumCameraSlider.DOF_Near:
                    return 1.0f;
                case EumCameraSlider.DOF_FALL:
                    return 10.0f;
                default:
                    return 0.0f;
            }
        }
    }
}
