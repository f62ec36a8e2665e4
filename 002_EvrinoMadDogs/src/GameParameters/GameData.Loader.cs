/*
 * Load turns the text into a plain tree of dictionaries, lists and scalars through the platform's
 * JSON-to-XML reader. It then reads each top-level list as documents of the class named by its
 * key. Read and ReadValue convert tree values recursively to the declared parameter or property
 * types. They carry a path such as "Season[2].Leagues[0]" down the recursion, so any failure
 * surfaces as a FormatException that names its position. The stream and file overloads only decode
 * the text as UTF-8 and hand it to the string overload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using GameDevWare.Dynamic.Expressions;

namespace Evrino.MadDogs.GameParameters
{
	/// <summary>
	/// Reads the game data file (its format: README.md, section "Game data"; in short: a JSON object with "Version" and,
	/// for each document class, the list of its documents, each given by the parameters of the class's public constructor).
	/// </summary>
	public sealed partial class GameData
	{
		/// <summary>
		/// Built once, by reflection, from the non-abstract Document subclasses in this assembly
		/// and namespace; the keys are short class names, matched case-sensitively.
		/// </summary>
		private static readonly Dictionary<string, Type> DocumentTypes = typeof(GameData).Assembly.GetTypes()
			.Where(type => type.Namespace == typeof(GameData).Namespace && type.IsSubclassOf(typeof(Document)) && !type.IsAbstract)
			.ToDictionary(type => type.Name, StringComparer.Ordinal);

		/// <summary>
		/// Builds the game data from the text of a data file. A document that can't be read (an unknown key, a value of the
		/// wrong kind, a formula that does not bind) is reported by a <see cref="FormatException" /> naming where it is.
		/// </summary>
		public static GameData Load(string json, string languageId = DefaultLanguageId)
		{
			if (json == null) throw new ArgumentNullException(nameof(json));

			if (!(ReadJson(json) is Dictionary<string, object> root)) throw new FormatException("The game data must be a JSON object.");
			// Version must be a JSON string; new Version needs at least two parts, such as "1.0",
			// and its errors are not turned into a FormatException.
			if (!root.TryGetValue("Version", out var version) || !(version is string versionText)) throw new FormatException("The game data has no \"Version\" string.");

			var documents = new List<Document>();
			foreach (var collection in root.Where(pair => pair.Key != "Version"))
			{
				// Every top-level key except Version must be exactly a document class name.
				if (!DocumentTypes.TryGetValue(collection.Key, out var type)) throw new FormatException($"'{collection.Key}' is not a kind of document.");
				if (!(collection.Value is List<object> list)) throw new FormatException($"{collection.Key}: a list of documents is expected.");

				for (var i = 0; i < list.Count; i++)
				{
					// The path starts as, for example, "League[0]" and grows as ReadValue
					// descends.
					documents.Add((Document)Read(list[i], type, $"{collection.Key}[{i}]"));
				}
			}
			return new GameData(documents, new Version(versionText), languageId);
		}

		public static GameData Load(Stream stream, string languageId = DefaultLanguageId)
		{
			if (stream == null) throw new ArgumentNullException(nameof(stream));

			// Disposing the reader also closes the caller's stream; a byte-order mark in the
			// stream overrides the UTF-8 default.
			using (var reader = new StreamReader(stream, Encoding.UTF8))
			{
				return Load(reader.ReadToEnd(), languageId);
			}
		}

		public static GameData LoadFile(string path, string languageId = DefaultLanguageId)
		{
			if (path == null) throw new ArgumentNullException(nameof(path));

			return Load(File.ReadAllText(path, Encoding.UTF8), languageId);
		}

		// JSON → object: Dictionary<string, object>, List<object>, string, long (whole numbers), double, bool or null.
		private static object ReadJson(string json)
		{
			try
			{
				// The JSON reader maps each JSON value to an XML element whose "type" attribute
				// tells its kind; the Max quotas remove size limits for large files.
				using (var reader = JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(json), XmlDictionaryReaderQuotas.Max))
				{
					return ToValue(XElement.Load(reader));
				}
			}
			catch (XmlException error)
			{
				// Only XML parse errors are converted, and the parser's message is kept.
				throw new FormatException("The game data is not valid JSON: " + error.Message, error);
			}
		}

		private static object ToValue(XElement element)
		{
			// Strings may come with type "string" or with no attribute at all, and both fall to
			// the default case.
			switch ((string)element.Attribute("type"))
			{
				case "object":
					// Keys are case-sensitive at this stage; when a key repeats, the later value
					// overwrites the earlier one.
					var members = new Dictionary<string, object>(StringComparer.Ordinal);
					foreach (var member in element.Elements())
					{
						// A key that is no XML name comes as <a:item item="key">.
						members[(string)member.Attribute("item") ?? XmlConvert.DecodeName(member.Name.LocalName)] = ToValue(member);
					}
					return members;
				case "array":
					return element.Elements().Select(ToValue).ToList();
				case "number":
					// For example, "42" gives long 42, while "4.2" or "1e3" gives a double; a
					// whole number beyond long's range also becomes a double.
					return long.TryParse(element.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var whole)
						? whole
						: (object)double.Parse(element.Value, NumberStyles.Float, CultureInfo.InvariantCulture);
				case "boolean":
					return element.Value == "true";
				case "null":
					return null;
				default:
					return element.Value;
			}
		}

		private static object Read(object value, Type type, string path)
		{
			try
			{
				return ReadValue(value, type, path);
			}
			catch (FormatException)
			{
				// A FormatException already carries its path, so it passes through unchanged
				// instead of being wrapped again.
				throw;
			}
			catch (Exception error)
			{
				while (error is TargetInvocationException && error.InnerException != null) error = error.InnerException;
				// Reflection wraps constructor errors in TargetInvocationException; unwrapping
				// gives the constructor's own message before the path is added.
				if (error is FormatException) throw error;
				throw new FormatException($"{path}: {error.Message}", error);
			}
		}

		private static object ReadValue(object value, Type type, string path)
		{
			// A null or missing value gives the type's default, such as 0, false or TimeSpan.Zero,
			// or null for reference types and nullables.
			if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;

			var underlying = Nullable.GetUnderlyingType(type);
			if (underlying != null) return ReadValue(value, underlying, path);
			// Scalars become text, so 5 gives "5" and true gives "True".
			if (type == typeof(string)) return System.Convert.ToString(value, CultureInfo.InvariantCulture);
			// A string is parsed as a case-sensitive enum name; a number is used as the underlying
			// value.
			if (type.IsEnum) return value is string name ? Enum.Parse(type, name) : Enum.ToObject(type, value);
			// Conversion rounds and checks range: 2.5 read as int gives 2, 3.5 gives 4, and a
			// value too large for the type throws an overflow error that Read wraps with the path.
			if (type.IsPrimitive || type == typeof(decimal)) return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
			// A TimeSpan must be a string such as "1.02:03:04", meaning 1 day and 2:03:04; a bare
			// number fails the cast.
			if (type == typeof(TimeSpan)) return TimeSpan.Parse((string)value, CultureInfo.InvariantCulture);
			// RoundtripKind keeps the kind of the text, so a trailing "Z" gives a UTC time.
			if (type == typeof(DateTime)) return DateTime.Parse((string)value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
			if (type == typeof(Dictionary<string, object>)) return (Dictionary<string, object>)value;
			if (type == typeof(LocalizedString))
			{
				// A bare value is taken as the text in DefaultLanguageId, and an object is taken
				// as one entry per language.
				return LocalizedString.Create(value as Dictionary<string, object> ?? new Dictionary<string, object> { { DefaultLanguageId, value } });
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(DocumentReference<>))
			{
				// An object is handed to the reference type's static Create; any other value is
				// stored as the Id as read, with no conversion.
				if (value is Dictionary<string, object> members) return type.GetMethod("Create").Invoke(null, new object[] { members });
				var reference = Activator.CreateInstance(type);
				type.GetProperty("Id").SetValue(reference, value);
				return reference;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ReadOnlyList<>))
			{
				var itemType = type.GetGenericArguments()[0];
				if (!(value is List<object> items)) throw new FormatException($"{path}: a list is expected.");
				var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
				for (var i = 0; i < items.Count; i++)
				{
					list.Add(Read(items[i], itemType, $"{path}[{i}]"));
				}
				// ReadOnlyList<T> is built from the filled List<T> through its one-argument
				// constructor.
				return Activator.CreateInstance(type, list);
			}
			if (type.IsSubclassOf(typeof(Document)))
			{
				if (!(value is Dictionary<string, object> members)) throw new FormatException($"{path}: a {type.Name} object is expected.");
				return Construct(type, members, path);
			}
			throw new FormatException($"{path}: values of type {type.Name} can't be read.");
		}

		// A document is made by its public constructor; the JSON keys are its parameter names (any case).
		private static object Construct(Type type, Dictionary<string, object> members, string path)
		{
			// The public constructor with the most parameters is used; a type with no public
			// constructor makes First throw, which Read reports with the path.
			var constructor = type.GetConstructors().OrderByDescending(candidate => candidate.GetParameters().Length).First();
			var parameters = constructor.GetParameters();
			if (parameters.Length == 0) return ConstructBySetters(type, members, path);

			// Keys match parameter names ignoring case, so "minscore" fills minScore; any key that
			// matches no parameter rejects the whole document.
			var unknown = members.Keys.Where(key => !parameters.Any(parameter => string.Equals(parameter.Name, key, StringComparison.OrdinalIgnoreCase))).ToList();
			if (unknown.Count > 0)
			{
				throw new FormatException($"{path}: {type.Name} has no {string.Join(", ", unknown)}; its fields are {string.Join(", ", parameters.Select(parameter => parameter.Name))}.");
			}

			var arguments = new object[parameters.Length];
			for (var i = 0; i < parameters.Length; i++)
			{
				var key = members.Keys.FirstOrDefault(name => string.Equals(parameters[i].Name, name, StringComparison.OrdinalIgnoreCase));
				// A parameter with no key is read from null and so gets its default; the path uses
				// the parameter's own spelling.
				arguments[i] = Read(key == null ? null : members[key], parameters[i].ParameterType, path + "." + parameters[i].Name);
			}
			return constructor.Invoke(arguments);
		}

		// A document of the older kind (AiAction) has an empty constructor and settable properties, named by their
		// [DataMember] (or their own name); a formula property is built from the tree with the document as its scope.
		private static object ConstructBySetters(Type type, Dictionary<string, object> members, string path)
		{
			var document = Activator.CreateInstance(type);
			// Properties are named by DataMember or by their own name, ignoring case; two settable
			// properties that map to the same name make ToDictionary throw.
			var properties = type.GetProperties().Where(property => property.GetSetMethod() != null)
				.ToDictionary(property => property.GetCustomAttribute<DataMemberAttribute>()?.Name ?? property.Name, StringComparer.OrdinalIgnoreCase);

			var unknown = members.Keys.Where(key => !properties.ContainsKey(key)).ToList();
			if (unknown.Count > 0)
			{
				throw new FormatException($"{path}: {type.Name} has no {string.Join(", ", unknown)}; its fields are {string.Join(", ", properties.Keys)}.");
			}

			foreach (var member in members)
			{
				var property = properties[member.Key];
				// A property counts as a formula when its type has a constructor taking a syntax
				// tree and this document type.
				var formula = property.PropertyType.GetConstructor(new[] { typeof(SyntaxTreeNode), type });
				if (formula == null || member.Value == null)
				{
					property.SetValue(document, Read(member.Value, property.PropertyType, path + "." + member.Key));
				}
				else if (member.Value is Dictionary<string, object> tree)
				{
					// The formula receives the document object itself, so properties set after it
					// are still visible through that reference.
					property.SetValue(document, CreateFormula(() => formula.Invoke(new object[] { new SyntaxTreeNode(tree), document }), path + "." + member.Key));
				}
				else
				{
					throw new FormatException($"{path}.{member.Key}: a formula tree is expected.");
				}
			}
			return document;
		}

		private static object CreateFormula(Func<object> create, string path)
		{
			try
			{
				return create();
			}
			catch (TargetInvocationException error)
			{
				// Binding errors raised inside the formula constructor arrive wrapped, and their
				// inner message is reported with the path.
				throw new FormatException($"{path}: {error.InnerException?.Message}", error.InnerException ?? error);
			}
		}
	}
}
