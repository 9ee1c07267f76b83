/*
 * Models one party in a support case. It holds each relationship the party belongs to, keeps a
 * PerChildExpenses entry per child, and derives guideline figures from them. AddRelationship
 * subscribes to a relationship's child added and removed events, so the expense table follows
 * child changes. SupportRelationship is the single relationship through which spousal, marital and
 * RDP support, add-on expenses and the custom income managers are read. Several support and
 * alimony totals are computed on read and ignore values assigned to them.
 */
using System;
using System.Collections.Generic;
using west.support;
using west.tax.us;
using System.Diagnostics;
using west.tax;
using System.Linq;

namespace west
{
	[Serializable]
	[DMSerialization(Ref = true)]
    [DebuggerDisplay("{Name}")]
    public class Partner : TaxPayerBase
    {
		/// <summary>
		/// Set by AddNewRelationship and by the NewRelationship setter.
		/// </summary>
		private PersonalRelationship mNewRelationship;
		
		/// <summary>
		/// Keyed by relationship Id; a second relationship with the same Id replaces the first.
		/// </summary>
		private Dictionary<string, PersonalRelationship> mRelationships =
            new Dictionary<string, PersonalRelationship>();
		
		public Partner()
		{
			connectEvents();
		}

        /// <summary>
        /// Registers the relationship and subscribes to its child events. It then raises
        /// OnAddedChild for the children already present, so each gets a fresh PerChildExpenses
        /// entry; any expenses already recorded for those children are reset.
        /// </summary>
        public void AddRelationship(PersonalRelationship newRel)
        {
            mRelationships[newRel.Id] = newRel;
            newRel.OnAddedChild += new PersonalRelationship.ChildChangedHandler(OnAddedChild);
            newRel.OnRemovedChild += new PersonalRelationship.ChildChangedHandler(OnRemovedChild);

            //set existing children, using synth new child event
            foreach(Child k in newRel.Children.Values)
            {
                OnAddedChild(newRel, k);
            }
        }

        public void RemoveRelationship(PersonalRelationship r)
        {
            if (mRelationships.ContainsKey(r.Id))
            {
                mRelationships.Remove(r.Id);
                // A newly created delegate still detaches the earlier subscription, because
                // delegate equality compares target and method.
                r.OnAddedChild -= new PersonalRelationship.ChildChangedHandler(OnAddedChild);
                r.OnRemovedChild -= new PersonalRelationship.ChildChangedHandler(OnRemovedChild);
            }

            // Runs even when the relationship was not registered, so expense entries for its
            // children are dropped either way.
            foreach (Child k in r.Children.Values)
            {
                OnRemovedChild(r, k);
            }
        }

		public Dictionary<string, PersonalRelationship> Relationships { get { return mRelationships; } }
		
		/// <summary>
		/// Gets the age of the partner using the current date, e.g. today.
		/// </summary>
		public int Age 
		{ 
			// Subtracts birth year from this year, then takes one off if this year's birthday is
			// still ahead; with a year difference of 40 and the birthday next month, the result is
			// 39.
			get
			{
				DateTime today = DateTime.Today;

				int age = today.Year - DateOfBirth.Year;
				// if birthday hasn't happened yet this year, subtract 1 from age
				if ( today < DateOfBirth.AddYears( age ) ) age--;      
				return age;
			}
		}
		
		public bool IsOver65 { get { return Age >= 65; } }
		
		/// <summary>
		/// Same as AddRelationship, but also records the relationship as NewRelationship.
		/// </summary>
		public void AddNewRelationship(west.PersonalRelationship newRel) 
		{
            AddRelationship(newRel);
			mNewRelationship = newRel;
		}
		
		protected void connectEvents()
		{
		}

        /// <summary>
        /// Dereferences SupportRelationship directly, so reading this with no support relationship
        /// throws NullReferenceException.
        /// </summary>
        public Partner SupportPartner { get { return SupportRelationship.GetMyPartner(this); } }

		public PartnerSettings Settings {get; set;}

        /// <summary>
        /// Returns null when no relationship with that Id is registered.
        /// </summary>
        public Partner GetPartner(string relationshipId)
        {
            if (mRelationships.ContainsKey(relationshipId))
                return mRelationships[relationshipId].GetMyPartner(this);

            return null;
        }

		/// <summary>
		/// Builds a new dictionary on each read from the children of all relationships;
		/// Dictionary.Add throws ArgumentException if the same child key appears in two
		/// relationships.
		/// </summary>
		public override Dictionary<string, Child> Children 
		{ 
			get 
			{
                var kids = new Dictionary<string, Child>();
                foreach (var rel in mRelationships)
                {
                    foreach (var kid in rel.Value.Children)
                    {
                        kids.Add(kid.Key, kid.Value);
                    }
                }
                return kids;
			}
		}

        public override Dictionary<string, Child> StepChildren
        {
            get
            {
                var kids = new Dictionary<string, Child>();
                foreach (var rel in mRelationships)
                {
                    foreach (var kid in rel.Value.StepChildren)
                    {
                        kids.Add(kid.Key, kid.Value);
                    }
                }
                return kids;
            }
        }

        /// <summary>
        /// Merges children and stepchildren; ToDictionary throws if a key is in both sets.
        /// </summary>
        public override Dictionary<string, Child> Dependents
        {
            get
            {
                return Children.Concat(StepChildren).ToDictionary(
                    d => d.Key, d => d.Value
                );
            }
        }

        /// <summary>
        /// Looks up by Id, so any relationship object with a registered Id matches; returns null
        /// otherwise.
        /// </summary>
        public Dictionary<string, Child> GetChildren(PersonalRelationship rel)
        {
            if(mRelationships.ContainsKey(rel.Id))
                return mRelationships[rel.Id].Children;

            return null;
        }

        public Dictionary<string, Child> GetOtherChildren(PersonalRelationship exceptRel)
        {
            Dictionary<string, Child> kids = new Dictionary<string, Child>();
            foreach (var rel in mRelationships)
            {
                // Excludes by reference, so only the exact exceptRel instance is skipped;
                // duplicate child keys across the remaining relationships throw as in Children.
                if (rel.Value != exceptRel)
                {
                    foreach (var kid in rel.Value.Children)
                    {
                        kids.Add(kid.Key, kid.Value);
                    }
                }
            }
            return kids;
        }

		/// <summary>
		/// Per-child amount getter that forEachChild sums over the support relationship's children.
		/// </summary>
		protected delegate decimal ChildPropFunc(Child child);
        public delegate void PartnerEvent(EventArgs args);
		
		#region events
		/// <summary>
		/// The backing delegate fields are kept out of serialization, so subscribers are not
		/// carried into a serialized copy.
		/// </summary>
		[field: NonSerialized]
		public event PartnerEvent CustomPropertyAdded;
		[field: NonSerialized]
		public event PartnerEvent CustomPropertyRemoved;
		#endregion
		
		#region singlecase members
		
		/// <summary>
		/// The relationship that supplies the spousal support order, add-on expense children and
		/// custom income managers.
		/// </summary>
		private PersonalRelationship mSupportRelationship;
		
		protected decimal mSpousalSupportOutReceived;
		protected decimal mSpousalSupportOutPaid;
		
		protected decimal mHardshipDeduction;
		[DMSerialization]
		public decimal SsDiscretionaryGdlDeduction { get { return mSsDiscretionaryGdlDeduction; } set {mSsDiscretionaryGdlDeduction = value;}}
		protected decimal mSsDiscretionaryGdlDeduction;

        [DMSerialization]
        public decimal DisallowedBusinessDeduction { get { return mDisallowedBusinessDeduction; } set {mDisallowedBusinessDeduction = value;}}
        protected decimal mDisallowedBusinessDeduction;

		protected decimal mOtherGdlDeductions;
		
		protected decimal mChildSupportOutPaid;
		protected decimal mChildSupportInOwed;
		protected decimal mChildSupportOutReceived;
		protected decimal mTanfReceived;
		
		protected decimal mNonQualMandatoryRetirementContributions;
		
		#region period stuff
		protected decimal mImputedIncomeForCs;
		
		#endregion
		
		[DMSerialization]
		public decimal HardshipDeduction 		{ get { return mHardshipDeduction; } 
                                               		set { mHardshipDeduction  = value; } }
		
		[DMSerialization] 
		public decimal ChildSupportOutReceived 	{ get { return mChildSupportOutReceived; } 
													set { mChildSupportOutReceived  = value; } }
		[DMSerialization] 
		public decimal ChildSupportOutPaid 	{ get { return mChildSupportOutPaid; } 
													set { mChildSupportOutPaid  = value; } }
		
		public decimal ChildSupportInOwed 	{ get { return mChildSupportInOwed; } 
													set { mChildSupportInOwed  = value; } }
		
		
		[DMSerialization]
		public decimal NonQualMandatoryRetirementContributions 	{ get { return mNonQualMandatoryRetirementContributions; } 
                                               						set { mNonQualMandatoryRetirementContributions  = value; } }

        [DMSerialization]
		public decimal ImputedIncomeForCs { get { return mImputedIncomeForCs; } 
		                                    set { mImputedIncomeForCs  = value; } }
		
		[DMSerialization]
		public string Attorney { get { return mAttorney;} set { mAttorney = value; } }
		protected string mAttorney = "";
		#endregion
		
		public PersonalRelationship SupportRelationship { get { return mSupportRelationship; } set { mSupportRelationship = value; } }
		public bool DomesticPartner { get {return SupportRelationship != null && SupportRelationship.RelationshipType == RelationshipType.DomesticPartners; } }

		//SPOUSAL SUPPORT RECEIVED is no longer supported. Spousal / RDP support received is now calculated
		//based on the spousal support order calculated form the relationship.
		public decimal SpousalSupportInOwed { get { return (SpousalSupportOrder == null) ? 0 :
			SpousalSupportOrder.PartnerResults[this.Id].SSOwed; } }
		/// <summary>
		/// Due is the other partner's SSOwed in the spousal support order, while InOwed is this
		/// partner's own; both read 0 when there is no order.
		/// </summary>
		public decimal SpousalSupportInDue { get { return (SpousalSupportOrder == null) ? 0:
                                                              SpousalSupportOrder.PartnerResults[SupportPartner.Id].SSOwed;  } }

        /// <summary>
        /// Reads null without a support relationship, and setting it then has no effect.
        /// </summary>
        private ISpousalSupportOrder SpousalSupportOrder
        {
            get { return SupportRelationship == null ? null : SupportRelationship.SpousalSupportOrder; }
            set { if (SupportRelationship != null) SupportRelationship.SpousalSupportOrder = value; }
        }

        /// <summary>
        /// The RDP and marital variants split the same amount by relationship type: for domestic
        /// partners only the RDP figures are nonzero, for any other type only the marital ones, and
        /// with no support relationship all four are 0.
        /// </summary>
        public decimal RDPSupportInOwed
        {
            get
            {
                return (SupportRelationship == null
                    || SupportRelationship.RelationshipType != RelationshipType.DomesticPartners) ?
                        0 : SpousalSupportInOwed;
            }
        }

        public decimal MaritalSupportInOwed
        {
            get
            {
                return SupportRelationship == null
                    || SupportRelationship.RelationshipType == RelationshipType.DomesticPartners ?
                    0 : SpousalSupportInOwed;
            }
        }

        public decimal RDPSupportInDue
        {
            get
            {
                return (SupportRelationship == null
                    || SupportRelationship.RelationshipType != RelationshipType.DomesticPartners) ?
                        0 : SpousalSupportInDue;
            }
        }

        public decimal MaritalSupportInDue
        {
            get
            {
                return SupportRelationship == null
                    || SupportRelationship.RelationshipType == RelationshipType.DomesticPartners ?
                    0 : SpousalSupportInDue;
            }
        }

        /// <summary>
        /// These totals add the amount recorded as paid outside the order to the amount from the
        /// spousal support order; their setters discard the value.
        /// </summary>
        public override decimal MaritalSupportReceived
        {
            get { return MaritalSupportOutReceived + MaritalSupportInDue; }
            set { }
        }

        public override decimal RDPSupportReceived
        {
            get { return RDPSupportOutReceived + RDPSupportInDue; }
            set { }
        }

        public override decimal MaritalSupportPaidCurrentMarriage
        {
            get { return MaritalSupportOutPaid + MaritalSupportInOwed; }
            set { }
        }

        public override decimal RDPSupportPaid
        { 
            get { return RDPSupportOutPaid + RDPSupportInOwed; }
            set { } 
        }

        /// <summary>
        /// Sums marital and RDP received, of which at most the order-derived part of one type is
        /// nonzero.
        /// </summary>
        public override decimal AlimonyReceived
        {
            get { return MaritalSupportReceived + RDPSupportReceived; }
            set { } 
        }

        public override decimal AlimonyPaid
        {
            get { return MaritalSupportPaidCurrentMarriage + RDPSupportPaid; }
            set { } 
        }
		
		/// <summary>
		/// Throws when a support relationship exists but SpousalSupportOrder or the other
		/// partner's result is missing.
		/// </summary>
		public decimal ChildSupportInDue { get { return (SupportRelationship == null ? 0 :
                                                            SupportRelationship.SpousalSupportOrder.PartnerResults[SupportPartner.Id].CSOwed); } }
		
		[DMSerialization]
		public decimal OtherGdlDeductions			{ get { return mOtherGdlDeductions; } 
                                               		set { mOtherGdlDeductions  = value; } }
		
		[DMSerialization] 
		public override decimal Wages 
		{ 
			get 
			{ 
				if (mMinimumWageOption == MinimumWageOption.None || mMinWageCalculator == null)
					return base.Wages; 
				
				// When a minimum wage option and calculator are both set, each read recomputes
				// wages and stores them in the base value, overwriting anything assigned before.
				return base.Wages = mMinWageCalculator.Calculate(this, mMinimumWageOption);
			} 
			
			set 
			{
				base.Wages = value; 
			}
		}
		

		[DMSerialization]
		public MinimumWageOption MinimumWageOption 	{ get { return mMinimumWageOption; } 
		                                    set { mMinimumWageOption = value;  } }
		protected MinimumWageOption mMinimumWageOption;
		
		[DMSerialization]
		public DateTime WageStartOfYear { get { return mWageStartOfYear; } set { mWageStartOfYear = value; } }
		/// <summary>
		/// Both wage date defaults come from the clock when the partner is constructed.
		/// </summary>
		protected DateTime mWageStartOfYear = new DateTime(DateTime.Now.Year, 1, 1);
		[DMSerialization]
		public DateTime WageYearToDate { get { return mWageYearToDate; } set { mWageYearToDate = value; } }
		protected DateTime mWageYearToDate = DateTime.Now;
		[DMSerialization]
		public double MinimumWageHrsPerWeek { get { return mMinimumWageHrsPerWeek; } set { mMinimumWageHrsPerWeek = value; } }
		protected double mMinimumWageHrsPerWeek = 40;
		[DMSerialization]
        public bool IncludeMinWagesOnReport { get; set; }
		
		protected west.support.IMinimumWageCalculator mMinWageCalculator;
		public west.support.IMinimumWageCalculator MinWageCalculator { get { return mMinWageCalculator; } set { mMinWageCalculator = value; } }
		
		
		[DMSerialization]
		public decimal TanfReceived 	{ get { return mTanfReceived; } 
		                                    set { mTanfReceived = value;  } }
		
		/// <summary>
		/// Covers children of all relationships and indexes the expense table directly, so a child
		/// without an entry throws KeyNotFoundException; UninsHealthExpenses covers only the
		/// support relationship's children.
		/// </summary>
		public override decimal UninsuredChildrenHealthExpenses 
		{ 
			get 
			{ 
				decimal un = 0;
				foreach(Child k in Children.Values)
				{	
					un += mPerChildExpenses[k].UninsHealthExpenses;
				}
				return un;
			} 
		}
		
		/// <summary>
		/// Keyed by Child object; entries are created and removed by OnAddedChild and
		/// OnRemovedChild.
		/// </summary>
		protected Dictionary<Child, PerChildExpenses> mPerChildExpenses = new Dictionary<Child, PerChildExpenses>();
		[DMSerialization(Recurse = true, ChildDependant = true)]
		public Dictionary<Child, PerChildExpenses> PerChildExpenses { get { return mPerChildExpenses; } }
		
		/// <summary>
		/// Sums TotalExpeses of every entry, across all relationships, not just the support
		/// relationship.
		/// </summary>
		public decimal AddonExpensesPaid
		{
			get
			{
				decimal added = 0;
				foreach (PerChildExpenses perChild in mPerChildExpenses.Values)
					added += perChild.TotalExpeses;
				
				return added;
			}
		}
		
		/// <summary>
		/// Adds every guideline deduction for this partner; with includeAddons the support
		/// relationship's child care, travel and uninsured health totals are added too, so
		/// deductions of 1,000 plus add-ons of 300 give 1,300.
		/// </summary>
		public decimal getGuidelineDeductions(bool includeAddons) 
		{ 
			decimal deductions = 	SelfEmployedHealthInsuranceDeduction 	+
									HealthInsurancePreTaxWageDed 	+ 
                                    HealthInsuranceWageDed + 
									RequiredUnionDues 			+ 
									MandatoryRetirementContributions 			+ 
									HardshipDeduction 			+ 		
									OtherGdlDeductions 			+ 
									JobRelatedExpenses 			+ 
									MaritalSupportOutPaid 		+
									ChildSupportOutPaid 		+ 
									ExtraordinaryHealthExpenses + 
									UninsuredCatastrophicLosses + 
									NonQualMandatoryRetirementContributions +
									RDPSupportOutPaid +
									NondeductibleSpousalSupportPaid +
									DisallowedBusinessDeduction;
			
			if (includeAddons) 	deductions += GetAddOnsIn(); 
			
			
			return deductions;
		}
		
		/// <summary>
		/// Each term is summed over the support relationship's children only, and throws if there
		/// is no support relationship.
		/// </summary>
		public decimal GetAddOnsIn() 
		{ 
			return 
			ChildCarePaidIn 				+ 
			TravelExpenses 					+
			UninsHealthExpenses; 
		}
		
		/// <summary>
		/// Dependents that are not Child instances, or that have no expense entry, count as 0.
		/// </summary>
		public override decimal GetChildCareExpenses(west.tax.ITaxDependent child)
		{
			if (child is Child && mPerChildExpenses.ContainsKey(child as Child))
				return mPerChildExpenses[child as Child].ChildCareExpenses;
			else
				return 0;
		}
		
		public decimal GetChildCareExpenses(Child child)
		{
			if (mPerChildExpenses.ContainsKey(child))
				return mPerChildExpenses[child].ChildCareExpenses;
			else
				return 0;
		}
		
		public override decimal GetAvailableChildCareCredit(west.tax.ITaxDependent child)
		{
			if (child is Child && mPerChildExpenses.ContainsKey(child as Child))
				return mPerChildExpenses[child as Child].ChildCareCredit;
			else
				return 0;
		}
		
		public decimal GetTravelExpenses(Child child)
		{
			if (mPerChildExpenses.ContainsKey(child))
				return mPerChildExpenses[child].TravelExpenses;
			else
				return 0;
		}
		
		public decimal GetUninsHealthExpenses(Child child)
		{
			if (mPerChildExpenses.ContainsKey(child))
				return mPerChildExpenses[child].UninsHealthExpenses;
			else
				return 0;
		}
		
		/// <summary>
		/// Reads SupportRelationship.Children without a null check on the relationship, so it
		/// throws when none is set; it returns 0 when the children collection is null or empty.
		/// </summary>
		protected decimal forEachChild(ChildPropFunc childFunc) 
		{
			decimal result = 0;
			
			if (SupportRelationship.Children == null || SupportRelationship.Children.Count == 0) 
			    return result;
			
        	foreach(Child child in SupportRelationship.Children.Values)
			{
				result += childFunc(child);
			}
			return result;
		}
		
		public decimal ChildCarePaidIn 	{ get { return forEachChild(GetChildCareExpenses); } }
		public decimal TravelExpenses	{ get { return forEachChild(GetTravelExpenses); } }
		public decimal UninsHealthExpenses 	{ get { return forEachChild(GetUninsHealthExpenses); } }
		
		[DMSerialization(Ref=true)]
		public PersonalRelationship NewRelationship 
		{ 
			set 
			{ 
				// A relationship not yet held is registered through AddNewRelationship; null or an
				// already held relationship is only stored, and a held one also gets a
				// ChildNameGeneratorAlpha.
				if (value != null && !mRelationships.ContainsValue(value))
					AddNewRelationship(value);
				else
				{
	                mNewRelationship = value;
    	            if (mNewRelationship != null)
        	            mNewRelationship.ChildNameGenerator = new ChildNameGeneratorAlpha();
				}
            } 
			
			get
			{
				return mNewRelationship;
			}
		}
		
		/// <summary>
		/// Support relationship child care plus hardship child care paid; the setter discards its
		/// value.
		/// </summary>
		public override decimal ChildCarePaid 
		{ 
			get 
			{ 
				return ChildCarePaidIn + ChildCarePaidOut;
			} 
			
			set
			{
			}
		}
		
		/// <summary>
		/// Stored in the inherited HardshipChildCarePaid.
		/// </summary>
		public decimal ChildCarePaidOut 
		{ 
			get
			{
				return HardshipChildCarePaid;
			}
			set
			{
				HardshipChildCarePaid = value;
			}
		}

        #region custom properties

        /// <summary>
        /// Raises the event only when it has subscribers, passing this partner, the property, the
        /// custom property and its index.
        /// </summary>
        protected void fireCustomPropertyAdded<T>(System.Reflection.PropertyInfo PropertyInfo, CustomProperty<T> cp, int index)
        {
            if (CustomPropertyAdded != null)
                CustomPropertyAdded(new PartnerCustomPropertyEventArgs<T>(this, PropertyInfo, cp, index));
        }

        protected void fireCustomPropertyRemoved<T>(System.Reflection.PropertyInfo PropertyInfo, CustomProperty<T> cp, int index)
        {
            if (CustomPropertyRemoved != null)
                CustomPropertyRemoved(new PartnerCustomPropertyEventArgs<T>(this, PropertyInfo, cp, index));
        }

        protected void OnNonTaxableIncomeDetailsAdded(CustomPropertyManagerEventArgs<decimal> args)
        {
        }

        protected void OnNonTaxableIncomeDetailsRemoved(CustomPropertyManagerEventArgs<decimal> args)
        {
        }

        protected void OnOtherTaxableIncomeDetailsAdded(CustomPropertyManagerEventArgs<decimal> args)
        {
        }

        protected void OnOtherTaxableIncomeDetailsRemoved(CustomPropertyManagerEventArgs<decimal> args)
        {
        }

        /// <summary>
        /// Both custom income managers come from the support relationship and read null without
        /// one.
        /// </summary>
        public override CustomPropertyManager<decimal> NonTaxableIncomeManager 
        { 
            get 
            {
                return mSupportRelationship == null? null : mSupportRelationship.NonTaxableIncomeManager; 
            } 
        }

        public override CustomPropertyManager<decimal> OtherTaxableIncomeManager 
        { 
            get 
            { 
                return mSupportRelationship == null? null : mSupportRelationship.OtherTaxableIncomeManager; 
            } 
        }

        #endregion

        /// <summary>
        /// Replaces any existing entry, so a child that is added again starts with zero expenses.
        /// </summary>
        protected void OnAddedChild(PersonalRelationship r, Child kid)
        {
            mPerChildExpenses[kid] = new PerChildExpenses(kid);
        }

        /// <summary>
        /// Missing keys are ignored, which lets RemoveRelationship call this for children that have
        /// no entry.
        /// </summary>
        protected void OnRemovedChild(PersonalRelationship r, Child kid)
        {
            if (mPerChildExpenses.ContainsKey(kid))
                mPerChildExpenses.Remove(kid);
        }


        public string DisplayName { get; set; }
    }
}
