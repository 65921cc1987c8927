namespace LibrarySolution
{
	/// <summary>
	/// Values are implicit from 0 (EditMode) to 6 (AnimationMove), so reordering changes any stored
	/// number.
	/// </summary>
	public enum SimulationModes
	{
		EditMode,
		PreviewMode,
		SWMode,
		RemoteMode,
		OverLab,
		OverLabSimulation,
		AnimationMove
	}
}
