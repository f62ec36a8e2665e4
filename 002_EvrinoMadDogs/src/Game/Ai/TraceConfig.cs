/*
 * Two process-wide AI tracing switches, both off unless set at runtime.
 */
namespace Evrino.MadDogs.Game.Ai
{
	public class TraceConfig
	{
		public static bool TraceActions = false;
		public static bool TracePoints = false;
	}
}
