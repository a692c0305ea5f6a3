public class Map
{
    public enum Type
    {
        One,
        Two,
        Timer
    }

    public int index;
    public Type type;
    public bool Locked = true;

    /// <summary>
    /// The index gives the type: 0 One, 1 Two, 2 Timer.
    /// </summary>
    public Map(int index)
    {
        this.index = index;
        type = (Type)index;
    }
}
