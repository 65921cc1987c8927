/*
 * Map provider choices; UnDefined and NONE both alias None (0).
 */
namespace sydetro.Type
{
    public enum MapCompany
    {
        None = 0,
        Google = 1,
        Yahoo = 2,
        Kakao = 3,
        Naver = 4,
        UnDefined = None,
        NONE = None
    }
}
