using System;
using System.Collections.Generic;
using System.Linq;
using GameDevWare.Dynamic.Expressions;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public abstract class Document
	{

		protected internal abstract void Apply(GameData.Visitor visitor);

		protected internal abstract void Init(GameData gameData, string languageId);

		protected internal abstract void SetLanguage(string languageId);

		// Documents with settable properties (AiAction) are filled by the loader, then made read-only by Init.
		protected bool isReadOnly;

		protected internal virtual void SetReadOnly()
		{
			this.isReadOnly = true;
		}

		protected void ThrowIfReadOnly()
		{
			if (this.isReadOnly) throw new InvalidOperationException($"This {GetType().Name} is read-only and can't be changed.");
		}

		public static bool operator ==(Document value1, Document value2)
		{
			if (ReferenceEquals(value1, value2)) return true;
			if (value1 is null || value2 is null) return false;
			return object.Equals(value1, value2);
		}

		public static bool operator !=(Document value1, Document value2)
		{
			if (ReferenceEquals(value1, value2)) return false;
			if (value1 is null || value2 is null) return true;
			return !object.Equals(value1, value2);
		}

		protected static bool AreEquals<T>(T value1, T value2)
		{
			if (value1 is null) return value2 is null;
			return value1.Equals(value2);
		}

		protected static bool AreEquals<T>(ReadOnlyList<T> value1, ReadOnlyList<T> value2)
		{
			if (ReferenceEquals(value1, value2)) return true;
			if (value1 == null || value2 == null) return false;
			if (value1.Equals(value2)) return true;
			return value1.SequenceEqual(value2);
		}

		protected static void EmptyIfNull<T>(ref ReadOnlyList<T> list)
		{
			if (list is null || list.Count == 0) list = ReadOnlyList<T>.Empty;
		}

		protected static ReadOnlyList<T> DereferenceCollection<T>(ReadOnlyList<DocumentReference<T>> collection, ref ReadOnlyList<T> dereferencedCollection)
			where T : Document
		{
			if (dereferencedCollection != null) return dereferencedCollection;
			if (collection.Count == 0) { dereferencedCollection = ReadOnlyList<T>.Empty; return dereferencedCollection; }

			var result = new List<T>(collection.Count);
			for (var i = 0; i < collection.Count; i++) result.Add(collection[i].Value);
			dereferencedCollection = new ReadOnlyList<T>(result);
			return dereferencedCollection;
		}

		protected static T CreateFormula<T>(IDictionary<string, object> expression, Func<SyntaxTreeNode, T> ctr, string entityName, string attributeName, object id)
		{
			if (ctr == null) throw new ArgumentNullException("ctr");
			if (attributeName == null) throw new ArgumentNullException("attributeName");
			if (id == null) throw new ArgumentNullException("id");

			if (expression == null) return default(T);

			SyntaxTreeNode treeNode = null;
			try
			{
				treeNode = new SyntaxTreeNode(expression);
				return ctr(treeNode);
			}
			catch (Exception e)
			{
				var error = e;
				while (error is System.Reflection.TargetInvocationException)
				{
					error = error.InnerException;
				}
				var expressionRepr = "<none>";
				try { if (treeNode != null) expressionRepr = treeNode.ToString(); }
				catch
				{
					expressionRepr = "<expression rendering failed>";
				}

				throw new InvalidOperationException($"An error occurred while trying to create {attributeName} Expression '{expressionRepr}' for {entityName} with id '{id}':\r\n{error.Message}", error);
			}
		}

		protected static int GetHashCodeFor<T>(T value)
		{
			if (value is null) return 0;
			return value.GetHashCode();
		}

		protected static int GetHashCodeFor<T>(ReadOnlyList<T> value)
		{
			if (value == null) return 0;
			if (value.Count == 0) return value.GetHashCode();
			var hashCode = 0;
			foreach (var item in value) hashCode += item.GetHashCode();
			return hashCode;
		}
	}
}
