using System;
using System.Collections.Generic;
using GameDevWare.Dynamic.Expressions;
using System.CodeDom.Compiler;

namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public sealed class DocumentReference<T> where T : Document
	{
		[NonSerialized]
		private T value;

		[NonSerialized]
		private Func<String, Object, Document> valueResolver;

		public object Id { get; set; }

		public T Value
		{
			get
			{
				if (this.value != null) return this.value;

				if (this.valueResolver != null)
				{
					return value = (T)this.valueResolver(typeof(T).Name, Id);
				}

				throw new InvalidOperationException($"Broken {typeof(T).Name} reference with id {Id}. Consider calling Resolve() before using Value.");
			}
		}

		public static implicit operator T(DocumentReference<T> reference)
		{
			return reference.Value;
		}

		internal void Resolve(Func<String, Object, Document> resolver)
		{
			if (resolver == null) throw new ArgumentNullException("resolver");

			value = null;
			this.value = (T)resolver(typeof(T).Name, Id);
		}

		public override bool Equals(object value)
		{
			var reference = value as DocumentReference<T>;
			if (reference == null) return false;
			if (Object.ReferenceEquals(this, value)) return true;
			return object.Equals(Id, reference.Id);
		}

		public override int GetHashCode()
		{
			var hashCode = Id?.GetHashCode() ?? 0;
			return hashCode;
		}

		public static DocumentReference<T> Create(Dictionary<string, object> values)
		{
			if (values == null) return null;
			object id = null;
			if (!values.TryGetValue("Id", out id) || id == null) return null;
			return new DocumentReference<T>()
			{
				Id = id
			};
		}

		public override string ToString()
		{
			return $"id: {Id}, entity: {typeof(T).Name}";
		}

	}
}
