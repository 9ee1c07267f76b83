/*
 * Keeps one value of type T per target id, along with a default, a name and a description.
 * Reading, setting or resetting an unknown target id first adds it with the default value, so
 * lookups never fail on a missing id. ResetValues only touches ids that are already present, and
 * instances compare by the string form of their Guid.
 */
using System;
using System.Collections.Generic;

namespace west
{
	[Serializable]
	[DMSerialization()]
	public class CustomProperty<T> : IComparable
	{
		public CustomProperty(CustomPropertyManager<T> manager)
		{
			mManager = manager;
		}
		
		public CustomProperty(CustomPropertyManager<T> manager, string propName)
		{
			mManager = manager;
			mPropName = propName;
		}
		
		public CustomProperty(CustomPropertyManager<T> manager, string propName, T defaultVal)
		{
			mManager = manager;
			mPropName = propName;
			mDefaultValue = defaultVal;
		}


		private CustomPropertyManager<T> mManager;

		public Type ValueType
		{
			// Taken from the runtime type of DefaultValue, so it needs a non-null default when T
			// is a reference type.
			get { return mDefaultValue.GetType(); }
		}

		private T mDefaultValue;
		[DMSerialization()]
		public T DefaultValue
		{
			get { return mDefaultValue; }
			set { mDefaultValue = value; }
		}


		private string mPropName = "NewCustomProperty";
		[DMSerialization()]
		public string PropName
		{
			get { return mPropName; }
			set { mPropName = value; }
		}
		

		private string mDescription = "New Custom Property";
		[DMSerialization()]
		public string Description
		{
			get { return mDescription; }
			set { mDescription = value; }
		}
		

		
		/// <summary>
		/// A fresh Guid is generated for each new instance, and CompareTo orders instances by this
		/// value.
		/// </summary>
		private Guid mId = Guid.NewGuid();
		public Guid Id
		{
			get { return mId; }
			set { mId = value; }
		}
		
		
		/// <summary>
		/// The default is stored by assignment, so for a reference type T every target reset to the
		/// default shares the same object.
		/// </summary>
		private Dictionary<string, T> mInstanceValues = new Dictionary<string, T>();
		
		[DMSerialization()]
		public Dictionary<string, T> InstanceValues
		{
			get { return mInstanceValues; }
		}

		public CustomPropertyManager<T> Manager
		{
			get { return mManager; }
		}

		/// <summary>
		/// targetId is the ID of the component/manager/thing that the property is operating on
		/// </summary>
		/// <param name="targetId"></param>
		/// <returns></returns>
		public T GetValue(string targetId)
		{
			if(!mInstanceValues.ContainsKey(targetId))
			{
				AddInstances(targetId);
			}

			return mInstanceValues[targetId];
		}

		public void SetValue(string targetId, T val)
		{
			if(!mInstanceValues.ContainsKey(targetId))
			{
				AddInstances(targetId);
			}

			mInstanceValues[targetId] = val;

		}

		public void ResetValue(string targetId)
		{
			if(!mInstanceValues.ContainsKey(targetId))
			{
				AddInstances(targetId);
			}

			mInstanceValues[targetId] = mDefaultValue;
		}

		/// <summary>
		/// Sets all the instance values to the default value
		/// </summary>
		public void ResetValues()
		{
			// The keys are copied into a list first, because assigning through the dictionary
			// while enumerating its Keys would invalidate the enumerator.
			foreach(string s in new List<string>(mInstanceValues.Keys))
			{
				mInstanceValues[s] = mDefaultValue;
			}
		}

		public T this[string targetId]
		{
			get
			{
				return GetValue(targetId);
			}
			set
			{
				SetValue(targetId, value);
			}
		}

		/// <summary>
		/// Ids that already exist keep their values, and only missing ids get the default.
		/// </summary>
		public void AddInstances(string tgtId, params string[] moreTgts)
		{
			if(!mInstanceValues.ContainsKey(tgtId))
			{
				mInstanceValues[tgtId] = mDefaultValue;
			}
			foreach(string s in moreTgts)
			{
				if(!mInstanceValues.ContainsKey(s))
				{
					mInstanceValues[s] = mDefaultValue;
				}
			}


		}

		public void AddInstances(string[] instanceIds)
		{
			foreach(string s in instanceIds)
			{
				if(!mInstanceValues.ContainsKey(s))
				{
					mInstanceValues[s] = mDefaultValue;
				}
			}
		}

		#region IComparable Members

		/// <summary>
		/// Another CustomProperty or a string is compared by Guid text. Any other object always
		/// sorts after this one.
		/// </summary>
		public int CompareTo(object obj)
		{
			if(obj is CustomProperty<T>)
			{
				return this.Id.ToString().CompareTo(((CustomProperty<T>)obj).Id.ToString());
			}
			if(obj is string)
			{
				return this.Id.ToString().CompareTo(obj.ToString());
			}
			return -1;
		}

		#endregion
	}
}
