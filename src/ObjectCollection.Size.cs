internal partial class ObjectCollection<T>
{
    public int Size => Count;
}
