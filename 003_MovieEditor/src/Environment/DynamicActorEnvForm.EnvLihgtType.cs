/*
 * Adds a private nested enumeration to the partial form class, holding two values and a trailing
 * count entry.
 */
using System;
using System.Windows.Forms;
using System.Windows.Media.Media3D;



using CurveDataManageControlLib;
using DevComponents.DotNetBar;
using Newtonsoft.Json;

namespace MovieEditor.Environment
{
    public partial class DynamicActorEnvForm : Office2007Form, IEnvironmentView
    {
        #region struct
        enum EnvLihgtType
        {
            ELT_DX9,
            ELT_DX11,
            /// <summary>
            /// Default numbering makes ELT_DX9 0 and ELT_DX11 1, so ELT_COUNT is 2, the number of
            /// entries above it.
            /// </summary>
            ELT_COUNT,
        };
        #endregion
    }
}
