/*
 * Server roles as single-bit flags, combined with bitwise OR.
 */
using System;

namespace Evrino.MadDogs.Server
{
	[Flags]
	public enum ServerRole
	{
		BattleHost			= 0x00000001,
		PlayerHost			= 0x00000002,
		ClanHost			= 0x00000004,
		Matchmaker 			= 0x00000008,
		TestRunner			= 0x00000010,
		StatisticsProcessor	= 0x00000020,
		
		ClusterMaster		= 0x00000040,
		ClusterSlave		= 0x00000080,

		/// <summary>
		/// Default equals 0x0F, which sets only the battle, player, clan and matchmaker bits.
		/// </summary>
		Default 			= BattleHost | PlayerHost | ClanHost | Matchmaker
	}
}
