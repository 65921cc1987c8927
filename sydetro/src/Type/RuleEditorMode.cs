/*
 * Rule editor modes; an unset field holds Viewer (0).
 */
namespace sydetro.Type
{
    public enum RuleEditorMode
    {
        Viewer = 0,
        Editor = 1,
        Simulator = 2
    }
}
