/*
 * Values jump from 1 to 97; MapCompanyNone and MapCompanyUser alias NoUse and UserSelect.
 */
namespace sydetro.Type
{
    public enum MapCompanySetting
    {
        Google = 0,
        Yahoo = 1,
        NoUse = 97,
        UserSelect = 98,
        SerialSelect = 99,
        MapCompany = 100,
        MapCompanyAuto = 101,
        MapCompanyHYUNDAI = 102,
        MapCompanyNone = NoUse,
        MapCompanyUser = UserSelect
    }
}
