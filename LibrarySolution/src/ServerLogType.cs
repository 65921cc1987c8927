/*
 * Server log kinds numbered 1 to 5 by auto-increment; the default value 0 matches no member.
 */
namespace LibrarySolution
{
	public enum ServerLogType
	{
		SERVER_START = 1,
		SERVER_END,
		SERVER_ACCOUNT,
		SERVER_BANUSER,
		SERVER_OPER
	}
}
