using Newtonsoft.Json;
using System.Windows;
using System.Windows.Forms;

namespace MovieEditorLauncher
{
}
