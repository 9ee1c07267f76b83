/*
 * Stores preferences as a tree of string-keyed values, where each section is a nested
 * UserPreferences kept under its key. Writes through the indexer raise UserPreferenceChanged with
 * the key. The handler field is not serialized, so a deserialized copy starts without subscribers.
 */
using System.Collections.Generic;
using west;
using System;

namespace west
{
    public delegate void UserPreferencesChangedHandler(UserPreferences prefs, string key);

    [Serializable]
    public class UserPreferences
    {
        [NonSerialized]
        private UserPreferencesChangedHandler mUserPreferenceChanged;

        public event UserPreferencesChangedHandler UserPreferenceChanged
        {
            add { mUserPreferenceChanged += value; }
            remove { mUserPreferenceChanged -= value; }
        }

        private Dictionary<string, object> mPrefs = new Dictionary<string, object>();

        public UserPreferences()
        {
        }

        public Dictionary<string, object> Preferneces { get { return mPrefs; } }

        /// <summary>
        /// Replaces any existing value under the key with a new empty section, and raises no change
        /// event.
        /// </summary>
        public UserPreferences CreateSection(string key)
        {
            UserPreferences sub = new UserPreferences();
            mPrefs[key] = sub;
            return sub;
        }

        /// <summary>
        /// Creates the section on first use; if the key already holds a value that is not a
        /// section, the cast throws.
        /// </summary>
        public UserPreferences Section(string key)
        {
            if (!mPrefs.ContainsKey(key))
                CreateSection(key);

            return (UserPreferences) mPrefs[key];
        }

        public bool Contains(string keyName)
        {
            return mPrefs.ContainsKey(keyName);
        }

        /// <summary>
        /// The stored object is cast to T, so a value of another type throws InvalidCastException
        /// rather than returning defValue; for example, a boxed int read as long.
        /// </summary>
        public T Get<T>(string keyName, T defValue)
        {
            if (mPrefs.ContainsKey(keyName))
                return (T) mPrefs[keyName];
            else
                return defValue;
        }

        protected virtual void raiseChanged(string key)
        {
            if (mUserPreferenceChanged != null)
                mUserPreferenceChanged(this, key);
        }
        /// <summary>
        /// Reads throw KeyNotFoundException for a missing key, unlike Get. Only the setter raises
        /// the event, and only on this object, not on parent sections.
        /// </summary>
        public object this[string key]
        {
            get
            {
                return mPrefs[key];
            }
            set
            {
                mPrefs[key] = value;
                raiseChanged(key);
            }
        }
    }
}
