/*
 * Modes numbered from 0, so REMOTE is the default value.
 */
namespace LibrarySolution
{
	public enum SimModes
	{
		REMOTE,
		ONLYSW,
		MonitorOnline
	}
}
