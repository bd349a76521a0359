namespace MovieEditor
{


    public enum ANI_SPLIT_TYPE
    {
        SPLIT_TOP = 0,
        SPLIT_BOTTOM = 1,
    }

    public enum AXIS
    {
        X = 0,
        Y = 1,
        Z = 2,
    }

}
