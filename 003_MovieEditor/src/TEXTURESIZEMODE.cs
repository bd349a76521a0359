/*
 * Encodes texture sizes as indexes 0–5, and each name's size equals 128 << value; for example,
 * SIZE_1024 = 3 gives 128 << 3 = 1024.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using MovieEditor.Managers;
using MovieEditor.DataLayer;
using ResourcePack;
using MovieEditor.Controller;
using MovieEditor.TimeLine;

using MovieEditor.Property;

namespace MovieEditor
{
    #region enum TEXTURESIZEMODE
    public enum TEXTURESIZEMODE
    {
        SIZE_128 = 0,
        SIZE_256 = 1,
        SIZE_512 = 2,
        SIZE_1024 = 3,
        SIZE_2048 = 4,
        SIZE_4096 = 5,
    };
    #endregion
}
