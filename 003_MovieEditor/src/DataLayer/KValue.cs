namespace MovieEditor.DataLayer
{
    /// <summary>
    /// Pairs a property type with a boxed value. Being a struct, copies share the same Value object
    /// but not later reassignments of Type or Value.
    /// </summary>
    public partial struct KValue
    {

    }

}
