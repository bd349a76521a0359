/*
 * Three radius levels whose values are the numbers 25, 50 and 100, not the ordinals 0–2.
 */
using System.Windows.Controls;
using System.Windows;
using MovieEditor.History;
using System.Windows.Media.Media3D;

using ResourcePack;

namespace MovieEditor
{
    public enum RtxRadiusMode
    {
        LOW = 25,
        MIDDLE = 50,
        HIGHT = 100
    };
}
