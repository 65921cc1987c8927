/*
 * Source of a value: Process (0) or Substituted (1).
 */
namespace sydetro.Type
{
    public enum QualitySource
    {
        Process = 0,
        Substituted = 1
    }
}
