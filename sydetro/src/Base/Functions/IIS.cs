namespace sydetro.Base.Functions
{
    /// <summary>
    /// Has no members of its own; both constructors only reach CBase.
    /// </summary>
    public class IIS : CBase
    {
        public IIS() { }
        public IIS(CRoot pClass) : base(pClass) { }
    }
}
