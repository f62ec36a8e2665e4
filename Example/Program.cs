// The program's start: one short example that plays the hosts' part. Unity's part for the sign-in SDK (through
// stubs/UnityEngine, against the sign-in service stand-in it starts), then the game client's and server's part for the
// game logic: a player's world, a strategy command, a battle played by the AI, its result, and a save and load.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Web;
using Evrino.MadDogs.Artemis;
using Evrino.MadDogs.Game;
using Evrino.MadDogs.Game.Ai;
using Evrino.MadDogs.Game.Commands;
using Evrino.MadDogs.Game.Commands.Strategy.Battle;
using Evrino.MadDogs.Game.Commands.Strategy.Campaign;
using Evrino.MadDogs.Game.Commands.Strategy.Event;
using Evrino.MadDogs.Game.Commands.Strategy.Missions;
using Evrino.MadDogs.Game.Commands.Tactical;
using Evrino.MadDogs.Game.Components.Tactical;
using Evrino.MadDogs.Game.Helpers.Tactical;
using Evrino.MadDogs.GameParameters;
using LormeVio;
using LormeVio.Model;
using UnityEngine;
using UnityEngine.Networking;
using Strategy = Evrino.MadDogs.Game.Commands.Strategy;

internal static class Program
{
	private static int revision;

	private static int Main()
	{
		SignIn();

		var data = GameData.LoadFile(Path.Combine(AppContext.BaseDirectory, "data", "gamedata.json"));
		var logs = new ConsoleLogManager(ConsoleLogManager.Level.Error);
		Console.WriteLine($"Game data {data.Version} loaded");

		// The player's strategy world, as the game server makes it for a new player.
		var player = CreateWorld("p1", GameWorld.TYPE_STRATEGY, data, logs, out var playerExecutor);
		Run(playerExecutor, new Strategy.InitializeCommand(), TimeSpan.Zero);
		var items = player.Strategy.Items;
		var squad = items.ListPlaycards().Select(e => items.GetPlaycard(e)).Where(p => p.SquadOrdinalNumber > 0).OrderBy(p => p.SquadOrdinalNumber).ToList();
		var car = items.GetCar(items.ListCars().First());
		Console.WriteLine($"New player: squad {string.Join(", ", squad.Select(p => p.TemplateId))}, car {car.TemplateId}, money {items.GetQuantity("Money")}");

		// Strategy commands: join the current game event, collect its energy, take the squad to its first level.
		Run(playerExecutor, new RefreshGameEventsCommand(), TimeSpan.Zero);
		var time = TimeSpan.FromMinutes(30);
		Run(playerExecutor, new CollectGameEventEnergyCommand(), time);
		var gameEvent = player.Strategy.Resolve<Evrino.MadDogs.Game.Helpers.Strategy.GameEventHelper>().FindCurrentGameEvent();
		var level = data.GetEvent(gameEvent.EventId).Stages.SelectMany(s => s.Levels).First();
		Console.WriteLine($"Game event {gameEvent.EventId}: energy {items.GetQuantity("EventEnergy")}, level {level.Id}");
		Run(playerExecutor, new StartGameEventLevelCommand { EventLevelId = level.Id, BattleRoomId = "room1", PlaycardItemIds = squad.Select(p => p.Id).ToList(), CarItemId = car.Id }, time);

		// The battle world, as the game server sets it up: the player's squad (team 1) against the level's enemies (team 2).
		var result = PlayBattle("b1", data, logs, player, squad, level.Map.Id, level.Id, new SpawnGameEventNpcCommand { Team = (TeamId)2, Enemies = gameEvent.NextStageLevelEnemies.ToList() });
		var money = items.GetQuantity("Money");
		Run(playerExecutor, new CompleteGameEventLevelCommand { BattleResult = result }, time);
		Console.WriteLine($"Result applied: {result.CompletionStatus}, money {money} -> {items.GetQuantity("Money")}");

		// A campaign mission, as the server runs one: start it, play its battle against the mission's NPC team, apply the
		// result and, after a victory, pay its reward.
		var mission = data.GetCampaignMissions().First();
		Run(playerExecutor, new StartCampaignMissionCommand { CampaignMissionId = mission.Id, BattleRoomId = "room2", PlaycardItemIds = squad.Select(p => p.Id).ToList(), CarItemId = car.Id }, time);
		result = PlayBattle("b2", data, logs, player, squad, mission.Map.Id, mission.Id, new SpawnNpcPlayerCommand { Team = (TeamId)2, CampaignMissionId = mission.Id });
		Run(playerExecutor, new CompleteCampaignMissionCommand { BattleResult = result }, time);
		if (result.CompletionStatus == MissionCompletionStatus.Victory)
			Run(playerExecutor, new CollectCampaignMissionRewardCommand { CampaignMissionId = mission.Id }, time);
		Console.WriteLine($"Campaign mission {mission.Id}: {result.CompletionStatus}, money {items.GetQuantity("Money")}");

		// Save the player's world and load it back; the loaded world runs the next command.
		string json = GameWorldSerializer.Serialize(new SerializableGameWorld(player));
		var loadedProvider = new WorldServiceProvider(data, logs);
		var loaded = GameWorldSerializer.Deserialize<SerializableGameWorld>(json).ToGameWorld(loadedProvider);
		loadedProvider.Bind(loaded);
		Console.WriteLine($"Saved {json.Length} characters; loaded world {loaded.Id} at revision {loaded.Revision} with {loaded.World.EntityManager.ActiveEntities.Count()} entities");
		var next = new CommandExecutor(loadedProvider).Execute(new CollectGameEventEnergyCommand(), "p" + (++revision), time + TimeSpan.FromHours(1));
		Console.WriteLine($"Next command on the loaded world: {(next.IsSuccessful ? "done" : next.Error)}, energy {loaded.Strategy.Items.GetQuantity("EventEnergy")}");
		return 0;
	}

	// The game server's part in a battle: the battle world, the player's squad (team 1) against the enemies spawnEnemies
	// brings (team 2), the AI's turns until a team is defeated, and the result.
	private static BattleResult PlayBattle(string id, GameData data, ILogManager logs, GameWorld player, List<Evrino.MadDogs.Game.Components.Strategy.PlaycardComponent> squad,
		string mapId, string resultMapId, Command spawnEnemies)
	{
		var battle = CreateWorld(id, GameWorld.TYPE_TACTICAL, data, logs, out var battleExecutor);
		var tactical = battle.Tactical;
		Run(battleExecutor, new InitializeCommand { MapId = mapId, WorldLevel = 1, NumberOfTeams = 2, NpcTeam = (TeamId)2, FirstTurnTeam = (TeamId)1 }, TimeSpan.Zero);
		foreach (var playcard in squad)
			Run(battleExecutor, SpawnPlaycardCommand.Create(player.Strategy, playcard.Id, (TeamId)1, tactical.Grid.GetSpawnPoint((TeamId)1), false), TimeSpan.Zero);
		Run(battleExecutor, spawnEnemies, TimeSpan.Zero);
		Run(battleExecutor, new StartGameCommand(), TimeSpan.Zero);
		foreach (var unit in tactical.Playcards.List())
			Console.WriteLine($"  team {unit.Team.Id}: {unit.TemplateId} #{unit.Id} at {unit.Position}, {unit.Health.HitPoints} HP");

		// The AI plays both sides' turns until one team is defeated; each command has its own game time (its random seed).
		// As the server runs each AI entry: the player's squad on auto-play through CommonPlaycardAi (IPlayerAi, the class
		// tactics), each NPC's own data decision through PlaycardAi.Act, then AiTeamTurn plays the NPC team's turn to its end.
		Func<Command, ExecutionResult<Command>> execute = c => battleExecutor.Execute(c, "b" + (++revision), TimeSpan.FromSeconds(revision));
		var log = logs.GetLogger(typeof(AiTeamTurn));
		int actions = 0;
		Func<string, Func<Command, ExecutionResult<Command>>> by = ai => c => { var r = execute(c); actions++; Console.WriteLine($"    {ai}: {c}{(r.IsSuccessful ? "" : " refused: " + r.Error)}"); return r; };
		TeamId winner = TeamId.Neutral;
		for (int turn = 0; turn < 200 && winner == TeamId.Neutral; turn++, actions = 0)
		{
			var team = tactical.Teams.List().Select(t => tactical.Teams.GetTeam(t).Id).First(t => t != TeamId.Neutral && tactical.Teams.Get(t).HasTurn());
			bool autoPlay = team == (TeamId)1;
			foreach (var unit in tactical.Playcards.List(team).Where(u => u.IsAlive).ToList())
				if (autoPlay) CommonPlaycardAi.Instance.DoAction(unit, tactical, by($"CommonPlaycardAi moved {unit.TemplateId} #{unit.Id}"), log);
				else if (unit.Ai != null && PlaycardAi.Act(unit, tactical, new AiDecisionContext(tactical, unit)) is var d && d.Action != null) by($"PlaycardAi ({d.ActionName}) moved {unit.TemplateId} #{unit.Id}")(d.Action);
			if (autoPlay) execute(new EndTurnCommand { Team = team });
			else AiTeamTurn.Play(tactical, team, by("AiTeamTurn"), log);
			Console.WriteLine($"  round {tactical.Grid.GetMission().Round}: team {team} issued {actions} commands; hit points left: "
				+ string.Join(", ", tactical.Playcards.List().Select(u => $"{u.TemplateId} {u.Health.HitPoints}")));
			foreach (var t in new[] { (TeamId)1, (TeamId)2 })
			{
				// As the battle's server: a team that has no living unit left surrenders.
				if (tactical.Teams.Get(t).IsNotDefeated() && !tactical.Playcards.List(t).Any(u => u.IsAlive)) execute(new SurrenderCommand { Team = t });
				if (tactical.Teams.Get(t).IsDefeated()) winner = t == (TeamId)1 ? (TeamId)2 : (TeamId)1;
			}
		}
		Console.WriteLine(winner == TeamId.Neutral ? "The battle did not end" : $"Team {winner} won in round {tactical.Grid.GetMission().Round}");

		// The battle's result, for the player's world.
		return new BattleResult
		{
			MapId = resultMapId, Round = tactical.Grid.GetMission().Round, Turn = tactical.Grid.GetMission().Turn,
			CompletionStatus = winner == (TeamId)1 ? MissionCompletionStatus.Victory : MissionCompletionStatus.Defeat,
			VictoryType = MissionVictoryType.Elimination,
			Playcards = new OrderedSet<PlaycardMissionResult>(tactical.Playcards.List((TeamId)1).Select(u => new PlaycardMissionResult
			{
				TemplateId = u.TemplateId, ItemId = u.Playcard.ExternalId, SkinTemplateId = u.Playcard.SkinTemplateId, Level = u.Playcard.Level,
				IsDead = u.IsDead, Kills = new OrderedSet<PlaycardKillResult>()
			}))
		};
	}

	private static GameWorld CreateWorld(string id, string type, GameData data, ILogManager logs, out CommandExecutor executor)
	{
		var provider = new WorldServiceProvider(data, logs);
		var world = new GameWorld(provider, new GameWorldInfo { GameWorldId = id, Revision = id, GameTime = 0, WorldType = type, GameDataVersion = data.Version }, new EntityWorld());
		provider.Bind(world);
		executor = new CommandExecutor(provider);
		return world;
	}

	private static void Run<T>(CommandExecutor executor, T command, TimeSpan time) where T : Command
	{
		var result = executor.Execute(command, "r" + (++revision), time);
		if (!result.IsSuccessful) throw new InvalidOperationException(command.GetType().Name + " refused: " + result.Error);
		Console.WriteLine($"{command.GetType().Name}: {result.Events.Count()} events");
	}

	// Unity's part at start: the sign-in service stand-in, the setting that points the SDK at it, the page, the
	// [RuntimeInitializeOnLoadMethod] methods (BrimeLia.AutoLogin begins the browser login), and the browser's sign-in.
	private static void SignIn()
	{
		using var service = LormeVioService.Service.Start();
		service.AddUser("demo", "secret1");
		Environment.SetEnvironmentVariable(UnityWebRequest.UrlMapSetting, "https://telnetec.com/=" + service.BaseUrl);
		var resources = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllText(Path.Combine(resources, "BrimeLiaCustomApiPrefs.json"), "{\"autoLogin\":true}");
		UnityHost.ResourceFolders.Add(resources);
		UnityHost.AbsoluteUrl = "http://127.0.0.1/game/index.html";
		UnityHost.Start(typeof(BrimeLia).Assembly);
		UnityHost.RunUntil(() => UnityHost.OpenedUrls.Count > 0);
		Console.WriteLine("AutoLogin opened the sign-in page");

		using var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
		var redirect = browser.GetAsync(UnityHost.OpenedUrls[0] + "&login=demo&password=secret1").Result.Headers.Location.ToString();
		UnityHost.Restart(redirect);
		User signedIn = null;
		BrimeLia.OnAuth((user, error) => { signedIn = user; Console.WriteLine(user != null ? "Signed in as " + user.username : "Sign-in failed: " + error); });
		var code = HttpUtility.ParseQueryString(new Uri(redirect).Query)["code"];
		GameObject.Find("BrimeLiaBridge").SendMessage("OnAuthCode", "{\"value\":\"" + code + "\"}");
		UnityHost.RunUntil(() => signedIn != null);
	}
}
