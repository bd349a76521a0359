/*
 * Gives every bound-object record its own local transform value, created along with the object.
 */
namespace MovieEditor.DataLayer
{
    public partial class KBindObjInfo
    {

        private KTRSValue m_LocalTrans = new KTRSValue();

    }
}
