/*
 * Plain data snapshot of a GameWorld's id, data version, revision, game time in ticks and world
 * type; GameWorld's constructor rebuilds a world from it.
 */
using System;

namespace Evrino.MadDogs.Game
{
	public sealed class GameWorldInfo
	{
		public string GameWorldId { get; set; }

		public Version GameDataVersion { get; set; }

		public string Revision { get; set; }

		public long GameTime { get; set; }

		public string WorldType { get; set; }

		public GameWorldInfo()
		{
		}

		/// <summary>
		/// Copies the world's current values only; NonSerializableProperties, the EntityWorld and
		/// the helpers are not carried over.
		/// </summary>
		public GameWorldInfo(GameWorld gameWorld)
		{
			if (gameWorld == null)
			{
				throw new ArgumentNullException("gameWorld");
			}
			GameWorldId = gameWorld.Id;
			GameDataVersion = gameWorld.GameDataVersion;
			Revision = gameWorld.Revision;
			GameTime = gameWorld.Time.Ticks;
			WorldType = gameWorld.WorldType;
		}

		public override string ToString()
		{
			return $"GameWorld, id: {GameWorldId}, rev: {Revision}, time: {GameTime}, v: {GameDataVersion}, type: {WorldType}";
		}
	}
}
