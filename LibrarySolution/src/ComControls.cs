namespace LibrarySolution.ComControls
{
    /// <summary>
    /// Index of a two-state object's layer entries (GraphicLayer.Background, Char ...): the OFF
    /// state is entry 0 and the ON state entry 1.
    /// </summary>
    public enum GFixedStateType
    {
        OFF = 0,
        ON = 1,
    }
}
