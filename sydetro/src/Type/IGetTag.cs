namespace sydetro.Type
{
    /// <summary>
    /// An object that keeps keyed tags and hands them back by key.
    /// </summary>
    public interface IGetTag
    {
        object GetTag(string Key);
    }
}
