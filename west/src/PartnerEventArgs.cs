/*
 * Event argument types that carry the partner an event concerns; the generic subclass also carries
 * the property's reflection info, the custom property and its index.
 */
using System;
using System.Reflection;

namespace west
{
    public class PartnerEventArgs : EventArgs
    {
        private Partner mPartner;

        public PartnerEventArgs(Partner p)
        {
            mPartner = p;
        }

        public Partner Partner { get { return mPartner; } }

    }

    public class PartnerCustomPropertyEventArgs<T> : PartnerEventArgs
    {
        protected PropertyInfo mProperty;
        protected CustomProperty<T> mCp;
        protected int mIndex;

        /// <summary>
        /// The PropertyInfo parameter is exposed as PropertyInfo, and cp as Property.
        /// </summary>
        public PartnerCustomPropertyEventArgs(Partner p, PropertyInfo field, CustomProperty<T> cp, int index)
            : base(p)
        {
            mProperty = field;
            mCp = cp;
            mIndex = index;
        }

        public PropertyInfo PropertyInfo { get { return mProperty; } }

        public CustomProperty<T> Property { get { return mCp; } }

        public int Index { get { return mIndex; } }
    }
}
