/*
 * Keeps an ordered list of typed custom properties, each holding values per target string, and
 * raises events when properties are added or removed. Every Add overload ends in Add(cp,
 * instances). That overload appends the property, attaches any instances, fires PropertyAdded with
 * the new index, then applies the default description. Lookups scan the list linearly, matching
 * either the Guid or its string form. The get and set value methods resolve a property first and
 * then index it by target, throwing CustomPropertyManagerException when the id is unknown. Remove
 * checks that the property's Manager is this instance before taking it out of the list and firing
 * PropertyRemoved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NLog;

namespace west
{
	[Serializable]
	[DMSerialization]
	public class CustomPropertyManager<T> : CustomPropertyManagerBase
	{
		/// <summary>
		/// Handlers receive the affected property and its list position, and both events are raised
		/// synchronously inside the Add and Remove calls.
		/// </summary>
		public delegate void CustomPropertyManagerEvent(CustomPropertyManagerEventArgs<T> args);

		/// <summary>
		/// The field-targeted NonSerialized keeps the event's delegate field out of binary
		/// serialization, so subscribers are not saved and must reattach after deserialization.
		/// </summary>
		[field: NonSerialized]
		public event CustomPropertyManagerEvent PropertyAdded;

		[field: NonSerialized]
		public event CustomPropertyManagerEvent PropertyRemoved;

		/// <summary>
		/// Insertion order is preserved, and the Index carried in event args refers to positions in
		/// this list.
		/// </summary>
		protected List<CustomProperty<T>> mProps = new List<CustomProperty<T>>();

		/// <summary>
		/// When this is null, new properties keep whatever description they were constructed with.
		/// </summary>
		protected string mDefaultDescription;

		public CustomPropertyManager()
			: base()
		{
		}

		public CustomPropertyManager(string defDescription)
			: base()
		{
			mDefaultDescription = defDescription;
		}

		[DMSerialization(Recurse=true)]
		public List<CustomProperty<T>> Properties
		{
			get { return mProps; }
		}

		[System.Runtime.CompilerServices.IndexerName("PropsById")]
		public CustomProperty<T> this[string guid]
		{
			// A string that is not a valid Guid throws FormatException from new Guid, while a
			// valid but unknown id returns null.
			get { return getProperty(new Guid(guid)); }
		}

		public CustomProperty<T> Add()
		{
			return Add(String.Empty);
		}

		public CustomProperty<T> Add(string[] instances)
		{
			return Add(String.Empty, instances);
		}

		public CustomProperty<T> Add(string propName)
		{
			return Add(new CustomProperty<T>(this, propName));
		}

		public CustomProperty<T> Add(string propName, string[] instances)
		{
			return Add(new CustomProperty<T>(this, propName), instances);
		}

		public CustomProperty<T> Add(CustomProperty<T> cp)
		{
			Add(cp, null);
			if (mDefaultDescription != null)
			{
				cp.Description = mDefaultDescription;
			}
			return cp;
		}

		public CustomProperty<T> Add(CustomProperty<T> cp, string[] instances)
		{
			mProps.Add(cp);
			if (instances != null)
			{
				cp.AddInstances(instances);
			}
			// PropertyAdded fires before the default description is applied, so handlers see the
			// description the property was constructed with.
			firePropertyAdded(cp, mProps.Count - 1);
			if (mDefaultDescription != null)
			{
				cp.Description = mDefaultDescription;
			}
			return cp;
		}

		public void RemoveByIndex(int index)
		{
			// If the index is in range, the else branch below is reached only when the list slot
			// itself holds null.
			CustomProperty<T> cp = mProps[index];	// this will throw an exception if the index is out of bounds

			if (cp != null)
			{
				Remove(cp);
			}
			else
			{
				throw new CustomPropertyManagerException("attempting to removing a custom property with an id that does not exist");
			}
		}

		public void Remove(Guid id)
		{
			CustomProperty<T> cp = getProperty(id);
			if (cp != null)
			{
				Remove(cp);
			}
			else
			{
				throw new CustomPropertyManagerException("attempting to removing a custom property with an id that does not exist");
			}
		}

		public void Remove(CustomProperty<T> cp)
		{
			if (cp.Manager == this)
			{
				// The index is taken before removal so the event reports where the property was;
				// removing the second of three reports index 1.
				int index = mProps.IndexOf(cp);
				mProps.Remove(cp);
				firePropertyRemoved(cp, index);
			}
			else
			{
				throw new CustomPropertyManagerException("attempting to remove a property that belongs to a different custom property manager");
			}
		}

		public void Clear()
		{
			// Removing from the front one at a time makes every removal fire PropertyRemoved, each
			// reporting index 0.
			while (mProps.Count > 0)
			{
				Remove(mProps[0]);
			}
		}

		public Hashtable getPropertyValues(string target)
		{
			// Keys are the properties' Guids and values come from each property's GetValue for the
			// target, so an empty list yields an empty table.
			Hashtable ht = new Hashtable(mProps.Count);
			foreach (CustomProperty<T> cp in mProps)
			{
				ht[cp.Id] = cp.GetValue(target);
			}
			return ht;
		}

		public override int Count
		{
			get { return mProps.Count; }
		}

		public override Dictionary<object, object> getPropertyObjects(string target)
		{
			Dictionary<object, object> objects = new Dictionary<object, object>(mProps.Count);
			foreach (CustomProperty<T> cp in mProps)
			{
				objects[cp.Id] = cp.GetValue(target);
			}
			return objects;
		}

		public bool propertyExists(string id)
		{
			return getProperty(id) != null;
		}

		public bool propertyExists(Guid id)
		{
			return getProperty(id) != null;
		}

		public CustomProperty<T> getProperty(string id)
		{
			foreach (CustomProperty<T> cp in mProps)
			{
				// Guid.ToString() produces the lowercase hyphenated form, so an id given in braces
				// or in uppercase matches nothing and null is returned.
				if (cp.Id.ToString() == id)
				{
					return cp;
				}
			}
			return null;
		}

		public CustomProperty<T> getProperty(Guid id)
		{
			foreach (CustomProperty<T> cp in mProps)
			{
				if (cp.Id == id)
				{
					return cp;
				}
			}
			return null;
		}

		public T getPropertyValue(string target, string id)
		{
			CustomProperty<T> cp = getProperty(id);
			if (cp != null)
			{
				return cp[target];
			}
			else
			{
				throw new CustomPropertyManagerException("Property does not exist.");
			}
		}

		public T getPropertyValue(string target, Guid id)
		{
			CustomProperty<T> cp = getProperty(id);
			if (cp != null)
			{
				return cp[target];
			}
			else
			{
				throw new CustomPropertyManagerException("Property does not exist.");
			}
		}

		public override void setPropertyObject(string target, Guid id, object val)
		{
			CustomProperty<T> cp = getProperty(id);
			if (cp != null)
			{
				// Convert.ChangeType needs a convertible value; with T as int, the string "12"
				// stores 12 and "abc" throws FormatException.
				cp[target] = (T)Convert.ChangeType(val, typeof(T));
			}
			else
			{
				throw new CustomPropertyManagerException("Property does not exist.");
			}
		}

		public void setPropertyValue(string target, Guid id, T val)
		{
			CustomProperty<T> cp = getProperty(id);
			if (cp != null)
			{
				cp[target] = val;
			}
			else
			{
				throw new CustomPropertyManagerException("Property does not exist.");
			}
		}

		public void setPropertyValue(string target, string id, T val)
		{
			CustomProperty<T> cp = getProperty(id);
			if (cp != null)
			{
				cp[target] = val;
			}
			else
			{
				throw new CustomPropertyManagerException("Property does not exist.");
			}
		}

		/// <summary>
		/// Unlike the other setters, a missing property with create false is silently ignored. With
		/// create true, a property with an empty name is added, and its Id is set by the
		/// initializer before Add runs, so PropertyAdded already sees the requested id. A malformed
		/// id throws FormatException.
		/// </summary>
		public void setPropertyValue(string target, string id, T val, bool create)
		{
			CustomProperty<T> cp = getProperty(id);
			if (cp == null && create)
			{
				cp = Add(new CustomProperty<T>(this, String.Empty) { Id = new Guid(id) });
			}

			if (cp != null)
			{
				cp[target] = val;
			}
		}

		public void resetProperties(string target)
		{
			foreach (CustomProperty<T> cp in mProps)
			{
				cp.ResetValue(target);
			}
		}

		public void resetAll()
		{
			foreach (CustomProperty<T> cp in mProps)
			{
				cp.ResetValues();
			}
		}

		protected void firePropertyAdded(CustomProperty<T> cp, int index)
		{
			// The event is null when nothing is subscribed, so the check avoids a
			// NullReferenceException.
			if (PropertyAdded != null)
			{
				PropertyAdded(new CustomPropertyManagerEventArgs<T>(cp, index));
			}
		}

		protected void firePropertyRemoved(CustomProperty<T> cp, int index)
		{
			if (PropertyRemoved != null)
			{
				PropertyRemoved(new CustomPropertyManagerEventArgs<T>(cp, index));
			}
		}
	}

	public class CustomPropertyManagerException : Exception
	{
		public CustomPropertyManagerException()
			: base()
		{
		}

		public CustomPropertyManagerException(string msg)
			: base(msg)
		{
		}

		protected CustomPropertyManagerException(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext sc)
			: base(si, sc)
		{
		}

		public CustomPropertyManagerException(string msg, Exception inner)
			: base(msg, inner)
		{
		}
	}

	public class CustomPropertyManagerEventArgs<T> : EventArgs
	{
		private CustomProperty<T> mCp;
		private int mIndex;

		public CustomPropertyManagerEventArgs(CustomProperty<T> cp, int index)
		{
			mCp = cp;
			mIndex = index;
		}

		public CustomProperty<T> Property
		{
			get { return mCp; }
		}

		public int Index
		{
			get { return mIndex; }
			set { mIndex = value; }
		}
	}
}
