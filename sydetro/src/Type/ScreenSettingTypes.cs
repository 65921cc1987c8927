/*
 * Single member, NewCreate, which is also the unset value.
 */
namespace sydetro.Type
{
    public enum ScreenSettingTypes
    {
        NewCreate = 0
    }
}
