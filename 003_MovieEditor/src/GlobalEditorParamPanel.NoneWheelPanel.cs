/*
 * Subclasses Panel and overrides OnMouseWheel with an empty body, so base wheel handling and the
 * MouseWheel event are skipped.
 */
using System.Windows.Forms;
using MovieEditor.DataLayer;
using MovieEditor.Properties;

namespace MovieEditor
{
	public partial class GlobalEditorParamPanel
	{
		private class NoneWheelPanel : Panel
		{
			protected override void OnMouseWheel(MouseEventArgs e)
			{
			}
		}
	}
}
