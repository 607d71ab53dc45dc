namespace BrareLix.Windows.ControlConfig
{
    /// <summary>
    /// A name/value row of an exported grid; the grid's columns bind Name and Value.
    /// </summary>
    public class Pair<T1, T2>
    {
        public T1 Name { get; set; }
        public T2 Value { get; set; }

        public Pair(T1 name, T2 value)
        {
            Name = name;
            Value = value;
        }
    }

    /// <summary>
    /// A name/value row of an exported grid, as the billing date page names it.
    /// </summary>
    public class Entity<T1, T2> : Pair<T1, T2>
    {
        public Entity(T1 name, T2 value) : base(name, value) { }
    }

    /// <summary>
    /// A name/value row of an exported grid, as the power and voltage control pages name it.
    /// </summary>
    public class GridItemTemplate<T1, T2> : Pair<T1, T2>
    {
        public GridItemTemplate(T1 name, T2 value) : base(name, value) { }
    }
}
