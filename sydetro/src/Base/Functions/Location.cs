namespace sydetro.Base.Functions
{
    /// <summary>
    /// Location adds no members of its own; both constructors only forward to CBase.
    /// </summary>
    public class Location : CBase
    {
        public Location() { }
        public Location(CRoot pClass) : base(pClass) { }
    }
}
