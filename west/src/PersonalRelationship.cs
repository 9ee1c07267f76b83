/*
 * Models two partners and the children and step-children they share, and supplies the primary
 * payer and tax spouse to its tax base class. Involve links each partner back to this
 * relationship. AddChild and AddStepChild store a child by Id, point the child at this
 * relationship and give each partner a per-child expense entry; the Remove methods take the entry
 * and the dictionary slot away again. Child events pass through a nesting counter that can
 * suppress them, and a flag pairs the changing/changed events around each add. Separate events
 * report additions and removals in the two income managers, naming the manager through reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace west
{
    /// <summary>
    /// This class contains everything pertaining to the personal relationships
    /// between persons in a child support matter.  This class contains two Parent
    /// instances.  The Children dictionary contains Child instances.
    /// Events are raised when a child is added to or removed from a relationship.
    /// </summary>
    [Serializable]
    [DMSerialization( Ref = true )]
    public class PersonalRelationship : tax.MfjTaxPayerBase, ICloneable, IEnumerable<Partner>
    {
        /// <summary>
        /// Holds the two partners placed by Involve; Partner1, Partner2, GetMyPartner and
        /// PrimaryPayer index it at 0 and 1 directly.
        /// </summary>
        protected List<Partner> mPartners = new List<Partner>( 2 );
        /// <summary>
        /// Keyed by Child.Id, so adding a child whose Id is already present replaces the stored
        /// child.
        /// </summary>
        protected Dictionary<string, Child> mChildren = new Dictionary<string, Child>();
        protected Dictionary<string, Child> mStepChildren = new Dictionary<string, Child>();
        protected RelationshipType mRelationshipType = RelationshipType.Separated;
        /// <summary>
        /// Null means partner 0 acts as primary payer; see PrimaryPayer.
        /// </summary>
        protected Partner mPrimaryTaxPayer = null;
        /// <summary>
        /// Used by AddChild() to name new children and swappable through ChildNameGenerator; the
        /// step-child generator below has no setter.
        /// </summary>
        protected ChildNameGeneratorBase mKidNameGenerator = new ChildNameGeneratorNumeric();
        protected ChildNameGeneratorBase mkidStepChildGenerator = new ChildNameGeneratorForStepChild();

        protected CustomPropertyManager<decimal> mOtherTaxableIncomeManager = new CustomPropertyManager<decimal>( "Other taxable income" );
        protected CustomPropertyManager<decimal> mNonTaxableIncomeManager = new CustomPropertyManager<decimal>( "Nontaxable income" );
        /// <summary>
        /// Nesting counter: child events fire only while it is zero, so each DisableEvents call
        /// needs its own EnableEvents.
        /// </summary>
        private int mEventsDisabled = 0;

        public delegate void ChildChangedHandler( PersonalRelationship r, Child kid );
        /// <summary>
        /// True between OnChangingChildren and OnChangedChildren, so nested changes raise only one
        /// pair.
        /// </summary>
        private bool mChangingChildren = false;

        /// <summary>
        /// Handlers of these events are not serialized, so a deserialized relationship starts with
        /// no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event ChildChangedHandler OnAddedChild;
        [field: NonSerialized]
        public event ChildChangedHandler OnRemovedChild;
        public delegate void SupportRelationshipEvent(SupportRelationshipEventArgs args);
        [field: NonSerialized]
        public event SupportRelationshipEvent OnChangingChildren;
        [field: NonSerialized]
        public event SupportRelationshipEvent OnChangedChildren;

        [field: NonSerialized]
        public event SupportRelationshipEvent CustomPropertyAdded;
        [field: NonSerialized]
        public event SupportRelationshipEvent CustomPropertyRemoved;


        /// <summary>
        /// Create a new instance with two default parents.
        /// </summary>
        public PersonalRelationship()
        {
            Involve(new Partner[] { new Partner(), new Partner() });
        }

        /// <summary>
        /// Create a new instance with the given parents.
        /// </summary>
        public PersonalRelationship(Partner p1, Partner p2 )
        {
            Involve(p1, p2);
        }
        public void Involve(Partner p1, Partner p2)
        {
            Involve(new Partner[] { p1, p2 });
        }

        /// <summary>
        /// Takes the first two entries only: fewer than two throws from the indexer, and any extra
        /// entries are ignored. Clearing only empties the list; earlier partners are not sent
        /// RemoveRelationship.
        /// </summary>
        public void Involve(IList<Partner> partners)
        {
            mPartners.Clear();

            for (int i = 0; i < 2; i++)
            {
                Partner p = partners[i];
                mPartners.Add(p);
                p.AddRelationship(this);
            }
        }

        /// <summary>
        /// Detaches this relationship from each partner but keeps them in mPartners, so Partner1,
        /// Partner2 and the indexer still work afterwards.
        /// </summary>
        public void Dissolve()
        {
            foreach (Partner p in mPartners)
            {
                p.RemoveRelationship(this);
            }
        }

        /// <summary>
        /// Child events are skipped while events are disabled or when nobody has subscribed.
        /// </summary>
        void fireAddedChild( Child kid )
        {
            if (EventsEnabled && OnAddedChild != null)
                OnAddedChild(this, kid);
        }

        void fireRemovedChild(Child kid)
        {
            if (EventsEnabled && OnRemovedChild != null)
                OnRemovedChild(this, kid);
        }

        void fireEvent( SupportRelationshipEvent handler )
        {
            if (EventsEnabled && handler != null)
                handler(new SupportRelationshipEventArgs(this));
        }

        /// <summary>
        /// Raises OnChangingChildren only on the first unpaired call. Example: if an OnAddedChild
        /// handler adds another child, the inner call sees the flag set and raises nothing. The
        /// inner fireChangedChildren then raises OnChangedChildren and clears the flag, and the
        /// outer one raises nothing, giving one pair in total. The flag flips even while events are
        /// disabled.
        /// </summary>
        void fireChangingChildren()
        {
            if (!mChangingChildren)
            {
                mChangingChildren = true;
                fireEvent(OnChangingChildren);
            }
        }

        void fireChangedChildren()
        {
            if (mChangingChildren)
            {
                mChangingChildren = false;
                fireEvent(OnChangedChildren);
            }
        }


        public Partner this[ int whichParent ]
        {
            get { return mPartners[ whichParent ]; }
        }


        /// <summary>
        /// Linear match on Id; returns null when neither partner has it.
        /// </summary>
        public Partner GetPartner(string partnerId)
        {
            foreach (Partner p in mPartners)
            {
                if (p.Id == partnerId)
                    return p;
            }
            return null;
        }

        [DMSerialization(Recurse = true, KeyIsOid = true)]
        override public Dictionary<string, Child> Children { get { return mChildren; } }
        [DMSerialization(Recurse = true, KeyIsOid = true)]
        override public Dictionary<string, Child> StepChildren { get { return mStepChildren; } }
        
        /// <summary>
        /// Builds a new dictionary on each read, merging both partners' dependents; when both list
        /// the same key, partner 0's entry is kept because it is added first.
        /// </summary>
        override public Dictionary<string, Child> Dependents
        {
            get
            {
                Dictionary<string, Child> kids = new Dictionary<string, Child>();

                foreach (Partner p in Partners)
                {
                    foreach (KeyValuePair<string, Child> pair in p.Dependents)
                    {
                        if (!kids.ContainsKey(pair.Key))
                            kids[pair.Key] = pair.Value;
                    }
                }

                return kids;
            }
        }

        [DMSerialization(Recurse = true)]
        public CustomPropertyManager<decimal> OtherTaxableIncomeManager { get { return mOtherTaxableIncomeManager; } }

        [DMSerialization(Recurse = true)]
        public CustomPropertyManager<decimal> NonTaxableIncomeManager { get { return mNonTaxableIncomeManager; } }

        public ChildNameGeneratorBase ChildNameGenerator
        { 
            get { return mKidNameGenerator; }
            set { mKidNameGenerator = value; }
        }

        /// <summary>
        /// Points every partner's SupportRelationship at this instance, replacing whatever each
        /// held.
        /// </summary>
        public void SetAsSupportRelationship()
        {
            foreach( Partner p in mPartners )
                p.SupportRelationship = this;
        }

        /// <summary>
        /// MemberwiseClone is shallow: the copy shares the partner list, child dictionaries, income
        /// managers and event handlers with the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        [DMSerialization(Recurse = true)]
        public List<Partner> Partners { get { return mPartners; } }
        /// <summary>
        /// Copies the children into a fresh array sorted by Child's own comparison; callers may
        /// reorder the array, but the Child objects are shared.
        /// </summary>
        public Child[] ChildArray
        {
            get
            {
                Child[] kids = new Child[mChildren.Count];

                mChildren.Values.CopyTo(kids, 0);
                Array.Sort(kids);

                return kids;
            }
        }
        public Child[] StepChildArray
        {
            get
            {
                Child[] stepKids = new Child[mStepChildren.Count];

                mStepChildren.Values.CopyTo(stepKids, 0);
                Array.Sort(stepKids);

                return stepKids;
            }
        }

        [DMSerialization]
        public RelationshipType RelationshipType { get { return mRelationshipType; } set { mRelationshipType = value; } }


        public Partner Partner1 { get { return mPartners[ 0 ]; } }
        public Partner Partner2 { get { return mPartners[ 1 ]; } }

        public west.support.ISpousalSupportOrder SpousalSupportOrder { get { return mSpousalSupportOrder; } set { mSpousalSupportOrder = value; } }
        private west.support.ISpousalSupportOrder mSpousalSupportOrder = null;

        /// <summary>
        /// Iterates over a copy of the values because RemoveChild modifies mChildren; step-children
        /// are left in place.
        /// </summary>
        public void ClearChildren()
        {
            foreach (Child k in new List<Child>(mChildren.Values))
                RemoveChild( k );
        }

        /// <summary>
        /// This removes a child regardless of whether he is a step child or not.
        /// </summary>
        /// <param name="kid"></param>
        public void RemoveChild(Child kid)
        {
            // Removes the child's expense entry from each partner and the child from mChildren
            // only; a step-child with the same Id stays in mStepChildren. Raises OnRemovedChild
            // but not the changing/changed pair.
            foreach (Partner p in mPartners)
            {
                if (p.PerChildExpenses.ContainsKey(kid))
                    p.PerChildExpenses.Remove(kid);
            }

            mChildren.Remove(kid.Id);
            fireRemovedChild(kid);
        }

        /// <summary>
        /// This removes a step child regardless of whether he is a child or not.
        /// </summary>
        /// <param name="kid"></param>
        public void RemoveStepChild(Child kid)
        {
            // Same steps as RemoveChild, applied to mStepChildren; the same OnRemovedChild event
            // serves both kinds of child.
            foreach (Partner p in mPartners)
            {
                if (p.PerChildExpenses.ContainsKey(kid))
                    p.PerChildExpenses.Remove(kid);
            }

            mStepChildren.Remove(kid.Id);
            fireRemovedChild(kid);
        }

        /// <summary>
        /// This adds a new Child to the relationship, using this relationship's child name generator
        /// and sets the child's Parents to this relationship.
        /// </summary>
        /// <returns></returns>
        public Child AddChild()
        {
            Child kid = new Child(this);
            Child[] kids = ChildArray;

            // The name is generated from the existing children, before the new one is added.
            kid.Name = mKidNameGenerator.GenerateName(mChildren.Values);

            // With no children yet, the new child is given a birth date 120 months before today.
            if (kids.Length > 0)
            {
                // The loop finds the latest birth date, since ChildArray's order comes from
                // Child's comparison and is not assumed to be by date.
                DateTime lastDob = kids[0].DateOfBirth;

                foreach (Child child in kids)
                {
                    if (child.DateOfBirth > lastDob)
                        lastDob = child.DateOfBirth;
                }

                // The new child is dated a year after the latest one unless that falls after
                // today. Example: if the latest child was born five months ago, a year later is in
                // the future, so the new child gets the day after the latest birth date.
                DateTime newDob = lastDob.AddMonths(12);

                if (newDob > DateTime.Today)
                    newDob = lastDob.AddDays(1);

                kid.DateOfBirth = newDob;
            }
            else
                kid.DateOfBirth = DateTime.Today.AddMonths(-120);

            // AddChild(kid) sets Parents, creates the expense entries and raises the events.
            AddChild(kid);

            return kid;
        }

        /// <summary>
        /// This adds an existing child to the relationship and sets the child's
        /// Parents to this relationship.
        /// </summary>
        /// 
        /// <param name="kid"></param>
        public void AddChild(Child kid)
        {
            // Changing is raised before the dictionary is touched, so listeners see the old state.
            fireChangingChildren();

            // Indexer assignment rather than Add, so re-adding a child with the same Id overwrites
            // instead of throwing.
            mChildren[ kid.Id ] = kid;
            kid.Parents = this;

            foreach (Partner p in mPartners)
            {
                // Existing entries are kept, so re-adding a child keeps its expenses; entries are
                // keyed by the Child object, not its Id.
                if ( !p.PerChildExpenses.ContainsKey(kid) )
                    p.PerChildExpenses[kid] = new PerChildExpenses(kid);
            }

            fireAddedChild(kid);

            fireChangedChildren();
        }

        /// <summary>
        /// This adds a new StepChild to the relationship, using this relationship's step child name generator
        /// and sets the child's Parents to this relationship.
        /// </summary>
        /// <returns></returns>
        public Child AddStepChild()
        {
            // Mirrors AddChild() against the step-child collection and its own name generator,
            // including the birth-date rule.
            Child kid = new Child(this);
            Child[] kids = StepChildArray;

            kid.Name = mkidStepChildGenerator.GenerateStepChildName(mStepChildren.Values);

            if (kids.Length > 0)
            {
                DateTime lastDob = kids[0].DateOfBirth;

                foreach (Child child in kids)
                {
                    if (child.DateOfBirth > lastDob)
                        lastDob = child.DateOfBirth;
                }

                DateTime newDob = lastDob.AddMonths(12);

                if (newDob > DateTime.Today)
                    newDob = lastDob.AddDays(1);

                kid.DateOfBirth = newDob;
            }
            else
                kid.DateOfBirth = DateTime.Today.AddMonths(-120);

            AddStepChild(kid);

            return kid;
        }

        /// <summary>
        /// This adds an existing child to the relationship as a StepChild and sets the child's
        /// Parents to this relationship.
        /// </summary>
        /// 
        /// <param name="kid"></param>
        public void AddStepChild(Child kid)
        {
            // Same sequence as AddChild(Child), but stores into mStepChildren; the same
            // OnAddedChild event serves both kinds of child.
            fireChangingChildren();

            mStepChildren[ kid.Id ] = kid;
            kid.Parents = this;

            foreach (Partner p in mPartners)
            {
                if ( !p.PerChildExpenses.ContainsKey(kid) )
                    p.PerChildExpenses[kid] = new PerChildExpenses(kid);
            }

            fireAddedChild(kid);

            fireChangedChildren();
        }

        #region Active children

        /// <summary>
        /// Returns a new list of the children whose Omit is false, in dictionary enumeration order
        /// rather than the sorted order of ChildArray.
        /// </summary>
        public ArrayList ActiveChildren
        {
            get
            {
                ArrayList activeKids = new ArrayList();

                IEnumerator allKidsEnum = this.mChildren.Values.GetEnumerator();

                while (allKidsEnum.MoveNext())
                {
                    Child k = ( Child )allKidsEnum.Current;

                    if ( !k.Omit )
                        activeKids.Add( k );
                }			

                return activeKids;
            }
        }


        public ArrayList ActiveStepChildren
        {
            get
            {
                ArrayList activeKids = new ArrayList();

                IEnumerator allKidsEnum = this.mStepChildren.Values.GetEnumerator();

                while (allKidsEnum.MoveNext())
                {
                    Child k = ( Child )allKidsEnum.Current;

                    if ( !k.Omit )
                        activeKids.Add( k );
                }			

                return activeKids;
            }
        }

        #endregion

        public Partner GetPartnerByIndex( int which )
        {
            return mPartners[which];
        }

        /// <summary>
        /// Matches by Id, so the instance passed in need not be the stored one; an Id belonging to
        /// neither partner yields null.
        /// </summary>
        public Partner GetMyPartner( Partner p )
        {
            if ( p.Id == mPartners[0].Id )
                return mPartners[1];
            else if ( p.Id == mPartners[1].Id )
                return mPartners[0];
            else
                return null;
        }

        /// <summary>
        /// Maps 0 to 1 and 1 to 0; any other index gives -1.
        /// </summary>
        public static int GetOtherPartnerIndex(int which)
        {
            if (which == 1) return 0;
            if (which == 0) return 1;
            return -1;
        }

        public void DisableEvents()
        {
            ++mEventsDisabled;
        }

        /// <summary>
        /// The count never drops below zero, so extra EnableEvents calls have no effect.
        /// </summary>
        public void EnableEvents()
        {
            if (mEventsDisabled > 0)
                --mEventsDisabled;
        }

        public bool EventsEnabled
        {
            get
            {
                return mEventsDisabled == 0;
            }
            // Setting true removes only one level. After two DisableEvents calls, EventsEnabled =
            // true leaves the count at 1, and events stay off.
            set
            {
                if (value)
                    EnableEvents();
                else
                    DisableEvents();
            }
        }



        /// <summary>
        /// Unlike the child events, these do not consult EventsEnabled; they fire whenever a
        /// handler is attached.
        /// </summary>
        protected void fireCustomPropertyAdded<T>(PropertyInfo PropertyInfo, CustomProperty<T> cp, int index)
        {
            if (CustomPropertyAdded != null)
                CustomPropertyAdded(new SupportRelationshipCustomPropertyEventArgs<T>(this, PropertyInfo, cp, index));
        }

        protected void fireCustomPropertyRemoved<T>(PropertyInfo PropertyInfo, CustomProperty<T> cp, int index)
        {
            if (CustomPropertyRemoved != null)
                CustomPropertyRemoved(new SupportRelationshipCustomPropertyEventArgs<T>(this, PropertyInfo, cp, index));
        }

        /// <summary>
        /// Stamps the fixed description onto the new property, then reports it with the
        /// PropertyInfo of NonTaxableIncomeManager looked up by name; GetProperty returns null if
        /// no property has that name.
        /// </summary>
        protected void OnNonTaxableIncomeDetailsAdded(CustomPropertyManagerEventArgs<decimal> args)
        {
            args.Property.Description = "Nontaxable income";
            fireCustomPropertyAdded(this.GetType().GetProperty("NonTaxableIncomeManager",
                 BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic), args.Property, args.Index);
        }

        protected void OnNonTaxableIncomeDetailsRemoved(CustomPropertyManagerEventArgs<decimal> args)
        {
            fireCustomPropertyRemoved(this.GetType().GetProperty("NonTaxableIncomeManager",
                 BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic), args.Property, args.Index);
        }

        /// <summary>
        /// Same pattern as the nontaxable handler, for the other-taxable-income manager.
        /// </summary>
        protected void OnOtherTaxableIncomeDetailsAdded(CustomPropertyManagerEventArgs<decimal> args)
        {
            args.Property.Description = "Other taxable income";
            fireCustomPropertyAdded(this.GetType().GetProperty("OtherTaxableIncomeManager",
                 BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic), args.Property, args.Index);
        }

        protected void OnOtherTaxableIncomeDetailsRemoved(CustomPropertyManagerEventArgs<decimal> args)
        {
            fireCustomPropertyRemoved(this.GetType().GetProperty("OtherTaxableIncomeManager",
                 BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic), args.Property, args.Index);
        }

        #region IEnumerable<Partner> Members

        /// <summary>
        /// Enumerating the relationship yields the two partners in index order.
        /// </summary>
        IEnumerator<Partner> IEnumerable<Partner>.GetEnumerator()
        {
            return mPartners.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)mPartners).GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Falls back to partner 0 until a primary is set. The setter keeps only Partner values;
        /// anything else stores null, which restores the fallback.
        /// </summary>
        public override tax.ITaxPayer PrimaryPayer
        {
            get
            {
                if (mPrimaryTaxPayer == null)
                    return mPartners[0]; else
                    return mPrimaryTaxPayer;
            }
            set
            {
                mPrimaryTaxPayer = value as Partner;
            }
        }

        /// <summary>
        /// Returns the primary's other partner; with partner 1 set as primary, this returns partner
        /// 0.
        /// </summary>
        public override tax.ITaxPayer TaxSpouse
        {
            get
            {
                return GetMyPartner(PrimaryPayer as Partner);
            }
        }

        /// <summary>
        /// Fixed at false for every relationship of this type.
        /// </summary>
        public override bool SeparatedButQualifiedForFedEITCStatus
        {
            get { return false; }
        }
    } // end class PersonalRelationship


    /// <summary>
    /// Carries the relationship that raised a support-relationship event.
    /// </summary>
    public class SupportRelationshipEventArgs : EventArgs
    {
        private PersonalRelationship mCpl;

        public SupportRelationshipEventArgs(PersonalRelationship cpl)
        {
            mCpl = cpl;
        }

        public PersonalRelationship Couple { get { return mCpl; } }
    }

    /// <summary>
    /// Adds the PropertyInfo of the income manager that changed, the custom property itself, and
    /// the index reported by that manager's event.
    /// </summary>
    public class SupportRelationshipCustomPropertyEventArgs<T> : SupportRelationshipEventArgs
    {
        protected PropertyInfo mProperty;
        protected CustomProperty<T> mCp;
        protected int mIndex;

        public SupportRelationshipCustomPropertyEventArgs
            (PersonalRelationship cpl, PropertyInfo field, CustomProperty<T> cp, int index)
            : base(cpl)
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
