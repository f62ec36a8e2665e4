using System;
using System.Collections.Generic;
using System.Linq;
using GameDevWare.Dynamic.Expressions;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	/// The game data: every document of the data file, root and embedded, indexed by its class and id.
	/// Built by <see cref="Load(string, string)" /> from the data file, or from documents made in code.
	/// </summary>
	public sealed partial class GameData
	{
		/// <summary>
		/// Walks a document and the documents embedded in it (see <see cref="Document.Apply" />).
		/// </summary>
		public abstract class Visitor
		{
			public virtual void Visit(Document document)
			{
			}
		}

		private sealed class CollectingVisitor : Visitor
		{
			public readonly List<Document> Documents = new List<Document>();

			public override void Visit(Document document)
			{
				Documents.Add(document);
			}
		}

		/// <summary>
		/// The types formulas may name: the game parameter types, then the primitives, Math, TimeSpan and DateTime.
		/// </summary>
		public static readonly ITypeResolver TypeResolver = new KnownTypeResolver(
			typeof(GameData).Assembly.GetTypes().Where(type => type.IsPublic && type.Namespace == typeof(GameData).Namespace),
			KnownTypeResolver.Default);

		public const string DefaultLanguageId = "en-US";

		// class name → id → document; ids are kept in the type of the class's Id property.
		private readonly Dictionary<string, Dictionary<object, Document>> documentsByType = new Dictionary<string, Dictionary<object, Document>>(StringComparer.Ordinal);
		// class name → documents in data order (first one wins for a repeated id).
		private readonly Dictionary<string, List<Document>> listsByType = new Dictionary<string, List<Document>>(StringComparer.Ordinal);
		// Built on first use; the game data is shared between worlds, so possibly by several threads.
		private readonly System.Collections.Concurrent.ConcurrentDictionary<Type, object> readOnlyLists = new System.Collections.Concurrent.ConcurrentDictionary<Type, object>();
		// Every document, also those whose id repeats one indexed before (embedded ones often do).
		private readonly List<Document> allDocuments;

		public Version Version { get; }

		public string LanguageId { get; private set; }

		/// <summary>
		/// Every ability template by name: <c>gameData.Abilities.Reload</c>.
		/// </summary>
		public AbilityTemplates Abilities { get; }

		/// <summary>
		/// Premium cars keyed by the id of their car template.
		/// </summary>
		public IDictionary<string, PremiumCar> PremiumCars { get; }

		/// <summary>
		/// Indexes the documents and those embedded in them, resolves their references (<see cref="Document.Init" />)
		/// and sets the links between documents that the data does not hold.
		/// </summary>
		public GameData(IEnumerable<Document> documents, Version version, string languageId = DefaultLanguageId)
		{
			if (documents == null) throw new ArgumentNullException(nameof(documents));
			if (version == null) throw new ArgumentNullException(nameof(version));
			if (languageId == null) throw new ArgumentNullException(nameof(languageId));

			Version = version;
			LanguageId = languageId;

			var visitor = new CollectingVisitor();
			foreach (var document in documents)
			{
				document.Apply(visitor);
			}
			allDocuments = visitor.Documents;
			foreach (var document in allDocuments)
			{
				Index(document);
			}
			foreach (var document in allDocuments)
			{
				document.Init(this, languageId);
			}

			Abilities = new AbilityTemplates(this);
			PremiumCars = new System.Collections.ObjectModel.ReadOnlyDictionary<string, PremiumCar>(All<PremiumCar>()
				.Where(premiumCar => premiumCar.Car != null)
				.GroupBy(premiumCar => premiumCar.Car.Id)
				.ToDictionary(group => group.Key, group => group.First()));
			SetLinks();
		}

		private void Index(Document document)
		{
			var typeName = document.GetType().Name;
			if (!listsByType.TryGetValue(typeName, out var list))
			{
				listsByType.Add(typeName, list = new List<Document>());
				documentsByType.Add(typeName, new Dictionary<object, Document>());
			}

			var id = GetId(document);
			var byId = documentsByType[typeName];
			if (id == null)
			{
				list.Add(document);
			}
			else if (!byId.ContainsKey(id))
			{
				byId.Add(id, document);
				list.Add(document);
			}
		}

		private static object GetId(Document document)
		{
			return document.GetType().GetProperty("Id")?.GetValue(document);
		}

		/// <summary>
		/// Finds a document (root or embedded) by its class name and id; null if there is none.
		/// The id may be given in another type than the class's Id (a number of the data file, a string); it is converted.
		/// </summary>
		public Document FindDocument(string entityName, object id)
		{
			if (entityName == null) throw new ArgumentNullException(nameof(entityName));
			if (id == null || !documentsByType.TryGetValue(entityName, out var byId)) return null;

			if (byId.TryGetValue(id, out var document)) return document;
			var idType = listsByType[entityName][0].GetType().GetProperty("Id")?.PropertyType;
			var typedId = idType == null ? null : ConvertId(id, idType);
			return typedId != null && byId.TryGetValue(typedId, out document) ? document : null;
		}

		internal static object ConvertId(object id, Type idType)
		{
			try
			{
				if (idType.IsInstanceOfType(id)) return id;
				if (idType.IsEnum) return id is string name ? Enum.Parse(idType, name) : Enum.ToObject(idType, id);
				return Convert.ChangeType(id, idType, System.Globalization.CultureInfo.InvariantCulture);
			}
			catch (Exception error) when (error is FormatException || error is InvalidCastException || error is OverflowException || error is ArgumentException)
			{
				return null;
			}
		}

		internal T Find<T>(object id) where T : Document
		{
			return (T)FindDocument(typeof(T).Name, id);
		}

		internal T Get<T>(object id) where T : Document
		{
			var document = Find<T>(id);
			if (document == null) throw new ArgumentException($"There is no {typeof(T).Name} with id '{id}' in the game data.", nameof(id));
			return document;
		}

		/// <summary>
		/// Every document of a class, in data order.
		/// </summary>
		internal ReadOnlyList<T> All<T>() where T : Document
		{
			return (ReadOnlyList<T>)readOnlyLists.GetOrAdd(typeof(T), type => listsByType.TryGetValue(type.Name, out var documents)
				? ReadOnlyList<T>.Create(documents.Cast<T>().ToList())
				: ReadOnlyList<T>.Empty);
		}

		/// <summary>
		/// The one document of a settings class; throws if the data has none.
		/// </summary>
		internal T Single<T>() where T : Document
		{
			var all = All<T>();
			if (all.Count == 0) throw new InvalidOperationException($"The game data holds no {typeof(T).Name}.");
			return all[0];
		}

		/// <summary>
		/// Switches every localized text to another language.
		/// </summary>
		public void SetLanguage(string languageId)
		{
			if (languageId == null) throw new ArgumentNullException(nameof(languageId));

			LanguageId = languageId;
			foreach (var document in allDocuments)
			{
				document.SetLanguage(languageId);
			}
		}

		/// <summary>
		/// The ability templates of the multiplayer map; empty if the map is unknown.
		/// </summary>
		public ReadOnlyList<AbilityTemplate> GetMultiplayerMapAbilities(string mapId)
		{
			return Find<MultiplayerMap>(mapId)?.Abilities ?? ReadOnlyList<AbilityTemplate>.Empty;
		}

		/// <summary>
		/// The most drone charges a gang of this level may hold: the entry of the highest gang level not above it.
		/// </summary>
		public int GetMaximumDroneChargeQuantityByGangLevel(int gangLevel)
		{
			return All<DronesByGangLevel>().Where(drones => drones.GangLevel <= gangLevel)
				.OrderByDescending(drones => drones.GangLevel)
				.Select(drones => drones.MaximumQuantity)
				.FirstOrDefault();
		}

		/// <summary>
		/// The actual subscription that is not a trial; null if there is none.
		/// </summary>
		public Subscription GetDefaultSubscription()
		{
			return All<Subscription>().FirstOrDefault(subscription => subscription.IsActual && !subscription.IsTrial);
		}

		/// <summary>
		/// The season running now; null if none is.
		/// </summary>
		public Season FindCurrentSeason()
		{
			var now = DateTime.UtcNow;
			return All<Season>().FirstOrDefault(season => season.Start <= now && now < season.Finish);
		}

		/// <summary>
		/// Ability templates by name, as <see cref="AbilityIds" /> names them.
		/// </summary>
		public sealed partial class AbilityTemplates
		{
			private readonly GameData data;

			internal AbilityTemplates(GameData data)
			{
				this.data = data;
			}
		}
	}
}
