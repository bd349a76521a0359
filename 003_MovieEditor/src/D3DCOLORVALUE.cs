/*
 * A value struct of four public float fields, kept in declared order.
 */
namespace MovieEditor.DataLayer
{
public struct D3DCOLORVALUE
{
    public float r;
    public float g;
    public float b;
    public float a;
}
}
