using System;
using System.Collections.Generic;
using west.util;


namespace west
{
	/// <summary>
	/// This is a abstract base that just has a few interfaces that need to be supported.
	/// </summary>
	[Serializable()]
	[DMSerialization()]
	public abstract class CustomPropertyManagerBase
	{
		/// <summary>
		/// Returns a target's custom values keyed by object; the concrete manager decides what goes
		/// into the keys and values.
		/// </summary>
		public abstract System.Collections.Generic.Dictionary<object, object> getPropertyObjects(string target);

		public abstract void setPropertyObject(string target, System.Guid id, object val);

		public abstract int Count { get;}
	}
}
