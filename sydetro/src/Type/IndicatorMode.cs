/*
 * Indicator states; an unset field holds Disable (0), not Ready.
 */
namespace sydetro.Type
{
    public enum IndicatorMode
    {
        Disable = 0,
        Enable = 1,
        Error = 2,
        Ready = 3
    }
}
