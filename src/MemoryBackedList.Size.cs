internal abstract partial class MemoryBackedList<T>
{
    public int Size => Count;
}
