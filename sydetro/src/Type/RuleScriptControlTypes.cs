/*
 * Rule script edit actions; an unset field holds Add (0).
 */
namespace sydetro.Type
{
    public enum RuleScriptControlTypes
    {
        Add = 0,
        Modify = 1,
        Insert = 2,
        RuleEngine = 3,
        Set = 4
    }
}
