// Stand-in for the Galbenia page framework: hash objects, the framework's name/value records.
using System;
using System.Collections.Generic;

namespace Galbenia.Web.Script
{
	public interface IHashObject : IDictionary<string, object>
	{
		/// <summary>
		/// The value under the key, null when the key is missing.
		/// </summary>
		new object this[string key] { get; set; }

		T GetValue<T>(string key);
	}

	[Serializable]
	public class HashObject : Dictionary<string, object>, IHashObject
	{
		public HashObject()
		{
		}

		public new object this[string key]
		{
			get
			{
				object value;
				return TryGetValue(key, out value) ? value : null;
			}
			set { base[key] = value; }
		}

		public T GetValue<T>(string key)
		{
			object value = this[key];
			if(value == null || value is T)
			{
				return value == null ? default(T) : (T)value;
			}
			return (T)Convert.ChangeType(value, typeof(T));
		}
	}

	public interface IHashObjectList : IList<IHashObject>
	{
	}

	[Serializable]
	public class HashObjectList : List<IHashObject>, IHashObjectList
	{
	}
}
