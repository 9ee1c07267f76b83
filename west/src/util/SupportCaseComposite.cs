/*
 * Exposes a SupportCase to forms as a flat set of properties, most of which read and write
 * straight through to the case. The constructor wraps each partner of the primary relationship in
 * a PartnerComposite, keeping them both in a map keyed by Partner and in a two-slot array ordered
 * Partner1, Partner2, which p1, p2, Petitioner and the lookups rely on. Child members add
 * guideline children to the primary relationship and hardship or step children to a partner's
 * NewRelationship, and they tell children apart by Id. Some properties rescale values between the
 * form and the case, such as percentages against fractions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using west.geopoli.ca;
using west.support;
using west.support.state;
using west.support.timeshare;
using west.tax;

namespace west.util
{
	public class SupportCaseComposite : CompositeBase
	{
		protected SupportCase mCase;
		/// <summary>
		/// Index 0 wraps Partner1 and index 1 wraps Partner2; p1 and p2 read these slots.
		/// </summary>
		protected PartnerComposite[] mPartners;

		/// <summary>
		/// Keyed by the Partner objects of the primary relationship; indexing it with any other
		/// Partner throws KeyNotFoundException.
		/// </summary>
		protected Dictionary<Partner, PartnerComposite> mPartnerData = new Dictionary<Partner, PartnerComposite>();
		
		/// <summary>
		/// Defaults to true and is only stored and exposed here.
		/// </summary>
		private bool mOverwriteKidsWhenIncreasingHsFactor = true;

		public SupportCaseComposite(SupportCase suppCase)
		{
			mCase = suppCase;
			foreach (Partner p in mCase.PrimaryRelationship.Partners)
			{
				mPartnerData[p] = new PartnerComposite(p, this);
			}

			// Built after the loop because it indexes mPartnerData; Partner1 and Partner2 must
			// both be among Partners or this lookup throws.
			mPartners = new PartnerComposite[] { mPartnerData[mCase.PrimaryRelationship.Partner1], mPartnerData[mCase.PrimaryRelationship.Partner2] };
		}

		public bool OverwriteKidsWhenIncreasingHsFactor
		{
			get { return mOverwriteKidsWhenIncreasingHsFactor; }
			set { mOverwriteKidsWhenIncreasingHsFactor = value; }
		}

		/// <summary>
		/// Shares its backing value with DisplayPeriod, so setting either one changes both.
		/// </summary>
		public override TimePeriod TargetPeriod
		{
			get { return mCase.DisplayPeriod; }
			set { mCase.DisplayPeriod = value; }
		}

		public void toggleDisplayPeriod()
		{
			mCase.toggleDisplayPeriod();
		}

		protected override bool RoundFiguresToDollar { get { return mCase.RoundFiguresToDollar; } }

		public SupportCase SupportCase { get { return mCase; } }
		public Dictionary<Partner, PartnerComposite> PartnerData { get { return mPartnerData; } }
		public PartnerComposite[] Partners { get { return mPartners; } }
		
		public Dictionary<string, ChildComposite> Children
		{
			get
			{
				// A new dictionary of new ChildComposite wrappers, keyed by child Id, is built on
				// each read; editing it does not add or remove children.
				Dictionary<string, ChildComposite> ret = new Dictionary<string, ChildComposite>();
				foreach (Child k in mCase.PrimaryRelationship.ChildArray)
				{
					ret[k.Id] = new ChildComposite(k, this);
				}
				return ret;
			}
		}

		public Dictionary<string, ChildComposite> StepChildren
		{
			get
			{
				// Same as Children, but over the step children of the primary relationship.
				Dictionary<string, ChildComposite> ret = new Dictionary<string, ChildComposite>();
				foreach (Child k in mCase.PrimaryRelationship.StepChildArray)
				{
					ret[k.Id] = new ChildComposite(k, this);
				}
				return ret;
			}
		}

		public Child AddGuidelineChild()
		{
			// With no parent given, the new guideline child goes to p2, that is Partner2.
			return AddGuidelineChild(p2.Partner);
		}

		public Child AddGuidelineChild(PartnerComposite parent)
		{
			return AddGuidelineChild(parent.Partner);
		}

		public Child AddGuidelineChild(Partner parent)
		{
			// The addition of a guideline child requires us to steal time from someone.
			// Rather than stealing equally, or some other way, the kids will adopt the amount of CP time held by their costodian
			decimal cpTime = (SupportCase.PrimaryRelationship.Children.Count > 0) ? SupportCase.GetCustodialTimeForCustodialKids(parent) : ChildSettings.DefaultTimeWithCp;
			Child kid = SupportCase.PrimaryRelationship.AddChild();
			ChildSettings kidSettings = (ChildSettings)SupportCase.ChildSettings[kid];
			kidSettings.Custodian = parent;
			kidSettings.CustodialTime = cpTime;
			OverrideReleaseDependentExemption(parent, kidSettings);						
			return kid;
		}


		public Child AddHardshipChild(PartnerComposite parent)
		{
			return AddHardshipChild(parent.Partner);
		}

		public Child AddHardshipChild(Partner parent)
		{
			// Hardship children go into the parent's NewRelationship rather than the primary one;
			// the parent becomes custodian and the release default is applied as for a guideline
			// child.
			Child k = parent.NewRelationship.AddChild();
			SupportCase.ChildSettings[k].Custodian = parent;
			OverrideReleaseDependentExemption(parent, SupportCase.ChildSettings[k]);
			return k;
		}

		public Child AddStepChild(PartnerComposite parent)
		{
			return AddStepChild(parent.Partner);
		}


		public Child AddStepChild(Partner parent)
		{
			// Step children also go into the parent's NewRelationship, but unlike the other two
			// add paths no exemption release is set.
			Child k = parent.NewRelationship.AddStepChild();
			SupportCase.ChildSettings[k].Custodian = parent;
			return k;
		}
		
		public void OverrideReleaseDependentExemption(Partner parent, IChildSettings childSetting)
		{
			bool cpPreference = SupportCase.PartnerSettings[parent].ReleaseDependentExemptionDefault;
			// A true default gives Yes and false gives No, so the third option is never chosen
			// here.
			childSetting.User8332Release = cpPreference ? ThreeWayOption.Yes : ThreeWayOption.No;
		}


		// ### --- Deleting Children --- ###

		public void RemoveChild(ChildComposite kid)
		{
			// Anything not found among the step children of p1 or p2, guideline or hardship alike,
			// is removed as an ordinary child.
			if (IsStepChild(kid))
			{
				RemoveStepChild(kid.Child);
			}
			else
			{
				RemoveChild(kid.Child);
			}
		}

		public void RemoveChild(Child kid)
		{
			// Removal goes through the child's own Parents relationship, so one call serves both
			// primary and new relationships.
			kid.Parents.RemoveChild(kid);
		}

		public void RemoveStepChild(Child kid)
		{
			kid.Parents.RemoveStepChild(kid);
		}


		// ### ---  Discriminators --- ###

		public bool IsGuidelineChild(ChildComposite k)
		{
			// Checks by Id against the primary relationship only.
			return SupportCase.PrimaryRelationship.Children.ContainsKey(k.Id);
		}


		public bool IsHardshipChild(ChildComposite k)
		{
			// Matches by Id across the hardship children of both partners.
			return p1.HardshipChildren.Any(c => c.Id.Equals(k.Id)) || p2.HardshipChildren.Any(c => c.Id.Equals(k.Id));
		}


		public bool IsStepChild(ChildComposite k)
		{
			return p1.StepChildren.Any(c => c.Id.Equals(k.Id)) || p2.StepChildren.Any(c => c.Id.Equals(k.Id));
		}


		[System.Runtime.CompilerServices.IndexerName("Kids")]
		public ChildComposite this[string kidId]
		{
			// Looks the child up in AllChildren, so guideline, hardship and step children can all
			// be reached; each read returns a new wrapper.
			get { return new ChildComposite(mCase.AllChildren[kidId], this); }
		}


		// legacy
		protected internal PersonalRelationship cpl { get { return mCase.PrimaryRelationship; } }

		public PartnerComposite Petitioner
		{
			// Any petitioner that is not p1's Partner, null included, resolves to p2.
			get { return mCase.Petitioner == p1.Partner ? p1 : p2; }
		}


		public PartnerComposite Respondent { get { return GetSupportPartner(Petitioner); } }


		public PartnerComposite P { get { return Petitioner; } }


		public PartnerComposite R { get { return Respondent; } }


		public PartnerComposite p1 { get { return mPartners[0]; } }


		public PartnerComposite p2 { get { return mPartners[1]; } }

		
		public PartnerComposite GetSupportPartner(PartnerComposite p)
		{
			// Asks the primary relationship for the other partner, then returns the composite with
			// the same Id, or null when none matches.
			Partner partner = mCase.PrimaryRelationship.GetMyPartner(p.Partner);
			foreach (PartnerComposite x in Partners)
			{
				if (partner.Id == x.Partner.Id)
				{
					return x;
				}
			}

			return null;
		}

		public PartnerComposite GetByNameOrRole(string nameOrRole)
		{
			// Case-insensitive compare against each partner's name or role; p1 is tried first, so
			// when both match p1 wins, and null is returned when neither does.
			if (string.Compare(nameOrRole, mCase.NameOrRole(p1.Partner), true) == 0)
			{
				return p1;
			}
			else if (string.Compare(nameOrRole, mCase.NameOrRole(p2.Partner), true) == 0)
			{
				return p2;
			}
			return null;
		}


		public CourtInfo CourtInfo
		{
			get { return mCase.CourtInfo; }
			set { mCase.CourtInfo = value; }
		}


		public Attorney Attorney { get { return mCase.Attorney; } }


		public Attorney OpposingAttorney { get { return mCase.OpposingAttorney; } }


		/// <summary>
		/// Listed p1 first, then p2, the same order GetByNameOrRole tries.
		/// </summary>
		public List<string> PartnerOptions { get { return new List<string>() { p1.NameOrRole, p2.NameOrRole }; } }


		/// <summary>
		/// The attribute's argument matches the Years property below, which lists the choices for
		/// Year.
		/// </summary>
		[OptionsList("Years")]
		public int Year { get { return mCase.Year; } set { mCase.Year = value; } }


		public List<string> Years { get { return mCase.Years; } }


		public TimePeriod DisplayPeriod
		{
			get { return mCase.DisplayPeriod; }
			set { mCase.DisplayPeriod = value; }
		}
		
		/// <summary>
		/// The enum name in lower case.
		/// </summary>
		public string LcDisplayPeriod { get { return mCase.DisplayPeriod.ToString().ToLower(); } }


		[DmTrackSetting("Jurisdiction")]
		public Jurisdiction Jurisdiction
		{
			get { return mCase.Jurisdiction; }
			set { mCase.Jurisdiction = value; }
		}


		public bool IncludeChildCare
		{
			get { return mCase.IncludeChildCare; }
			set { mCase.IncludeChildCare = value; }
		}


		public bool IncludeChildSupport
		{
			get { return mCase.IncludeChildSupport; }
			set { mCase.IncludeChildSupport = value; }
		}


		[DmTrackSetting("Use guideline CA FAM 4055 effective September 1, 2024")]
		public bool UseguidelineCA
		{
			get { return mCase.UseguidelineCA; }
			// After the flag is stored, the child care method is overwritten from it: true selects
			// AllocatePerFc4061b, false selects Allocate50_50, replacing whatever ChildCareMethod
			// held.
			set { 
				mCase.UseguidelineCA = value;
				
				// checkbox on forms only to make it easy to allow use in CA without getting involved with all the settings
				if (mCase.UseguidelineCA)
				{
				mCase.ChildCareMethod = ChildCareMethod.AllocatePerFc4061b;
				    
				}
				
				if (!mCase.UseguidelineCA)
				{
				mCase.ChildCareMethod = ChildCareMethod.Allocate50_50;
				}
							
			}
		}


		public decimal UserDefinedChildSupportPayment
		{
			// The value passes through the base class's display on read and normalize on write.
			get { return display(mCase.UserDefinedChildSupportPayment); }
			set { mCase.UserDefinedChildSupportPayment = normalize(value); }
		}


		public Partner UserDefinedChildSupportPayer
		{
			get { return mCase.UserDefinedChildSupportPayer; }
			set { mCase.UserDefinedChildSupportPayer = value; }
		}


		/// <summary>
		/// Each read returns a new wrapper around this composite.
		/// </summary>
		public UserCsPaymentComposite PrescribedCs { get { return new UserCsPaymentComposite(this); } }


		public bool IncludeSpousalSupport
		{
			get { return mCase.IncludeSpousalSupport; }
			set { mCase.IncludeSpousalSupport = value; }
		}


		public decimal UserDefinedSpousalSupportPayment
		{
			get { return display(mCase.UserDefinedSpousalSupportPayment); }
			set { mCase.UserDefinedSpousalSupportPayment = normalize(value); }
		}


		public Partner UserDefinedSpousalSupportPayer
		{
			get { return mCase.UserDefinedSpousalSupportPayer; }
			set { mCase.UserDefinedSpousalSupportPayer = value; }
		}


		public UserSsPaymentComposite PrescribedSs { get { return new UserSsPaymentComposite(this); } }
		
		
		public decimal SsFloatAdjIterThreshold
		{
			get { return mCase.SsFloatAdjIterThreshold; }
			set { mCase.SsFloatAdjIterThreshold = value; }
		}

		[DmTrackSetting("Child Care Method")]
		public ChildCareMethod ChildCareMethod
		{
			get { return mCase.ChildCareMethod; }
			set { mCase.ChildCareMethod = value; }
		}


		[DmTrackSetting("Child Support Method")] 
		public ChildSupportMethod ChildSupportMethod
		{
			get { return mCase.ChildSupportMethod; }
			set { mCase.ChildSupportMethod = value; }
		}


		public ChildSupportLirAdjustment ChildSupportLirAdjustment
		{
			get { return mCase.ChildSupportLirAdjustment; }
			set { mCase.ChildSupportLirAdjustment = value; }
		}


		[DmTrackSetting("User-defined LIR")]
		public decimal LowIncomeThreshold
		{
			// Stored as CustomLIR, passed through display on read and normalize on write like the
			// user-defined payments.
			get { return display(mCase.CustomLIR); }
			set { mCase.CustomLIR = normalize(value); }
		}


		[DmTrackSetting("Use statutory LIR")]
		public bool UseCalculatedLir
		{
			get { return mCase.UseCalculatedLir; }
			set { mCase.UseCalculatedLir = value; }
		}


		[DmTrackSetting("Use adjusted guideline net income for child support formula")]
		public bool UseAdjustedGlnForCsFormula
		{
			get { return mCase.UseAdjustedGlnForCsFormula; }
			set { mCase.UseAdjustedGlnForCsFormula = value; }
		}


		[DmTrackSetting("Deduct child support from hardship deduction")]
		public bool DeductChildSupportFromHardship
		{
			get { return mCase.DeductChildSupportFromHardship; }
			set { mCase.DeductChildSupportFromHardship = value; }
		}
		
		[OptionsList("SpousalSupportMethods")]
		public string SpousalSupportMethod
		{
			get { return mCase.SpousalSupportMethod; }
			set { mCase.SpousalSupportMethod = value; }
		}


		public List<string> SpousalSupportMethods { get { return mCase.SpousalSupportMethods; } }
		

		[DmTrackSetting("SS adjustment")]
		public SSAdjustmentMethod SSAdjustmentMethod
		{
			get { return mCase.SSAdjustmentMethod; }
			set { mCase.SSAdjustmentMethod = value; }
		}


		[DmTrackSetting("Adjustment to spousal support for child support")]
		public SSCsAdjustment SSCsAdjustment
		{
			get { return mCase.SSCsAdjustment; }
			set { mCase.SSCsAdjustment = value; }
		}


		public decimal CustomSsHeMultiple
		{
			// The case keeps a fraction and the form sees a percentage: a stored 0.4 reads as 40,
			// and writing 35 stores 0.35.
			get { return mCase.CustomSsHeMultiple * 100M; }
			set { mCase.CustomSsHeMultiple = value / 100M; }
		}


		public decimal CustomSsLeMultiple
		{
			// Same percentage scaling as CustomSsHeMultiple.
			get { return mCase.CustomSsLeMultiple * 100M; }
			set { mCase.CustomSsLeMultiple = value / 100M; }
		}


		public decimal CustomSsMultiple
		{
			// Same percentage scaling as CustomSsHeMultiple.
			get { return mCase.CustomSsMultiple * 100M; }
			set { mCase.CustomSsMultiple = value / 100M; }
		}


		public SSCsAdjustment CustomSsCsAdjustment
		{
			get { return mCase.CustomSsCsAdjustment; }
			set { mCase.CustomSsCsAdjustment = value; }
		}


		[DmTrackSetting("Hardship Method")]
		public HardshipMethod HardshipMethod
		{
			get { return mCase.HardshipMethod; }
			set { mCase.HardshipMethod = value; }
		}


		[DmTrackSetting("Hardship Match Percentage")]
		public decimal HardshipMatchPercentage
		{
			get { return mCase.HardshipMatchPercentage; }
			set { mCase.HardshipMatchPercentage = value; }
		}

		
		public Dictionary<string, TimeshareSchedule> TimeshareSchedules { get { return mCase.TimeshareSchedules; } }
		

		public TimeshareSchedule AddTimeshareSchedule()
		{
			return mCase.AddTimeshareSchedule();
		}
		

		public void RemoveTimeshareSchedule(TimeshareSchedule sched)
		{
			mCase.RemoveTimeshareSchedule(sched);
		}


		/// <summary>
		/// Each read returns a new wrapper around this composite.
		/// </summary>
		public FsSettingsComposite FamilySupportSettings { get { return new FsSettingsComposite(this); } }


		public bool IsRdp
		{
			get { return mCase.IsRdp; }
			set { mCase.IsRdp = value; }
		}
		

		public List<string> Counties { get { return StringEnumerator<Counties>.ToList(); } }


		[OptionsList("Counties")]
		public string County
		{
			// Stored on the case's CourtInfo object, so replacing CourtInfo changes what County
			// reads.
			get { return mCase.CourtInfo.County; }
			set { mCase.CourtInfo.County = value; }
		}


		public Partner RawPetitioner { get { return mCase.Petitioner; } }


		public Partner RawRespondent { get { return mCase.Respondent; } }

		
		/// <summary>
		/// Unlike Petitioner, this indexes mPartnerData directly, so a petitioner that is not a
		/// primary partner throws KeyNotFoundException here where Petitioner would give p2.
		/// </summary>
		public PartnerComposite PetitionerData { get { return mPartnerData[mCase.Petitioner]; } }
		/// <summary>
		/// Uses the case's own Respondent, whereas Respondent derives the other partner from
		/// Petitioner.
		/// </summary>
		public PartnerComposite RespondentData { get { return mPartnerData[mCase.Respondent]; } }

		/// <summary>
		/// Casts the case's settings object to the concrete PartnerSettings type.
		/// </summary>
		public PartnerSettings P1Settings { get { return (PartnerSettings)mCase.P1Settings; } }
		public PartnerSettings P2Settings { get { return (PartnerSettings)mCase.P2Settings; } }

		public string CaseNumber
		{
			get { return mCase.CourtInfo.CaseNumber; }
			set { mCase.CourtInfo.CaseNumber = value; }
		}


		public string Notes
		{
			get { return mCase.Notes; }
			set { mCase.Notes = value; }
		}

		/// <summary>
		/// Null when no primary client is set, since a null key is not allowed in a Dictionary,
		/// so the lookup is skipped then.
		/// </summary>
		public PartnerComposite PrimaryClient { get { return mCase.PrimaryClient == null ? null : mPartnerData[mCase.PrimaryClient]; } }


		public LegalRepresentationType LegalRepresentationType
		{
			get { return mCase.LegalRepresentationType; }
			set { mCase.LegalRepresentationType = value; }
		}


		public Partner RawPrimaryClient
		{
			get { return mCase.PrimaryClient; }
			set { mCase.PrimaryClient = value; }
		}


		public List<string> PayorOptions { get { return PartnerOptions; } }


		[OptionsList("PayorOptions")]
		public string PrimaryClientNameOrRole
		{
			// Null when no primary client is set.
			get { return PrimaryClient == null ? null : PrimaryClient.NameOrRole; }
			set
			{
				// A name or role matching neither partner clears the primary client rather than
				// keeping the old one.
				PartnerComposite p = GetByNameOrRole(value);
				RawPrimaryClient = (p == null) ? null : p.Partner;
			}
		}

		/// <summary>
		/// The last calendar day of the case's Year.
		/// </summary>
		public DateTime LastDayOfTaxYear { get { return new DateTime(Year, 12, 31); } }
	}
}
