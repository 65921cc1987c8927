/*
 * IntagerX and Structure alias EnumData and ClassData by value; NormalData is 0.
 */
namespace sydetro.Type
{
    public enum InputVarType
    {
        NormalData = 0,
        EnumData = 1,
        ClassData = 2,
        IntagerX = EnumData,
        Structure = ClassData
    }
}
