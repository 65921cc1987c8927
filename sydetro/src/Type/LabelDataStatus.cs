/*
 * Label data states; an unset field holds Initalize (0), not LabelInfo.
 */
namespace sydetro.Type
{
    public enum LabelDataStatus
    {
        Initalize = 0,
        LabelInfo = 1,
        LabelOn = 2,
        LabelOff = 3,
        LabelError = 4
    }
}
