/*
 * Adapts one Child and that child's ChildSettings into flat properties for forms, and reads and
 * writes straight through to those objects. Time with the non-custodial parent is stored once in
 * the settings as a fraction of the year. The percentage, days-per-year, per-month, per-week and
 * per-chosen-unit properties all convert to and from that one value. The custodian properties
 * translate between Partner objects and either the tokens p1/p2 or a partner's display name. Money
 * goes through the CompositeBase display and normalize helpers, using the case's DisplayPeriod.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using west.tax;
using west.support;
using west.support.state;
using west.support.timeshare;
using System.Xml;

namespace west.util
{
	public class ChildComposite: CompositeBase
	{
		protected Child mChild;
		protected SupportCaseComposite mCaseData;
		/// <summary>
		/// Looked up from Case.ChildSettings in the constructor with an as cast, so it is null if
		/// that entry is not a ChildSettings; every settings-backed property reads through it.
		/// </summary>
		protected ChildSettings mSettings;
		public SupportCase Case
		{
			get
			{
				return this.mCaseData.SupportCase;
			}
		}
		public string Id
		{
			get
			{
				return this.mChild.Id;
			}
		}
		public Child Child
		{
			get
			{
				return this.mChild;
			}
		}

		public override TimePeriod TargetPeriod
		{
			get
			{
				// Money amounts in this class are shown and entered in the case's DisplayPeriod.
				return this.Case.DisplayPeriod;
			}
		}

		protected override bool RoundFiguresToDollar
		{
			get
			{
				return this.Case.RoundFiguresToDollar;
			}
		}

		protected string getNameOrRole(Partner p)
		{
			return this.Case.NameOrRole(p);
		}

		public string Name
		{
			get
			{
				return this.mChild.Name;
			}
			set
			{
				this.mChild.Name = value;
			}
		}

		public DateTime RawDateOfBirth
		{
			get
			{
				return this.mChild.DateOfBirth;
			}
			set
			{
				this.mChild.DateOfBirth = value;
			}
		}
		public string IsoDateOfBirth
		{
			get
			{
				// Uses the XML date format in local-time mode, so the setter expects the same form
				// the getter produces.
				return XmlConvert.ToString(this.mChild.DateOfBirth, XmlDateTimeSerializationMode.Local);
			}
			set
			{
				this.mChild.DateOfBirth = XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.Local);
			}
		}
		public string DateOfBirth
		{
			get
			{
				// The getter writes month/day/year without zero padding; the setter parses with
				// DateTime.Parse under the current culture and throws FormatException on text it
				// cannot read.
				return this.mChild.DateOfBirth.ToString("M/d/yyyy");
			}
			set
			{
				this.mChild.DateOfBirth = DateTime.Parse(value);
			}
		}
		public int Age
		{
			get
			{
				// Age is measured on the case's last day of the tax year, not on the current date.
				return this.mChild.GetAgeAsOf(this.mCaseData.LastDayOfTaxYear);
			}
		}
		public decimal TimeWithPetioner
		{
			get
			{
				// Settings hold a fraction of the year; multiplying by 100 gives a percentage, so
				// 0.25 becomes 25.
				return this.mSettings.GetTimeWithParent(this.Case.Petitioner) * 100.0M;
			}
		}
		public decimal TimeWithRespondent
		{
			get
			{
				return this.mSettings.GetTimeWithParent(this.Case.Respondent) * 100.0M;
			}
		}
		public decimal TimeWithP1
		{
			get
			{
				return this.mSettings.GetTimeWithParent(this.Case.P1) * 100.0M;
			}
		}
		public decimal TimeWithP2
		{
			get
			{
				return this.mSettings.GetTimeWithParent(this.Case.P2) * 100.0M;
			}
		}
		/// <summary>
		/// Alias for TimeWithNcp, so setting it also switches the mode to User.
		/// </summary>
		[DmFormat(Format="#,0.##")]
		public decimal UserTimeWithNcp
		{
			get
			{
				return this.TimeWithNcp;
			}
			set
			{
				this.TimeWithNcp = value;
			}
		}
		[DmFormat(Format = "#,0.##")]
		public decimal TimeWithNcp
		{
			get
			{
				// Converts the stored fraction to a percent rounded to two places: 0.3333 reads as
				// 33.33.
				return System.Math.Round(this.mSettings.TimeWithNcp * 100.0M, 2);
			}
			set
			{
				// Input is a percentage clamped to 0..50 and then stored as a fraction: 30 stores
				// 0.30, 75 stores 0.50, -5 stores 0. Any entry here, even a clamped one, flips
				// TimeWithNcpMode to User.
				decimal val = (System.Math.Max(0.0M, System.Math.Min(value, 50.00M))) / 100.0M;
				this.mSettings.TimeWithNcp = val;
				this.TimeWithNcpMode = TimeWithNcpMode.User;
			}
		}
		[DmFormat(Format = "#,0.##")]
		public decimal DaysPerYearWithNcp
		{
			get
			{
				// The fraction times 365: 0.30 reads as 109.5 days.
				return this.mSettings.TimeWithNcp * 365M;
			}
			set
			{
				// Caps the value at 182.5 days (half of 365), divides by 365 and floors at 0: 200
				// stores 0.5, 73 stores 0.2. Unlike the TimeWithNcp setter, this leaves
				// TimeWithNcpMode unchanged.
				this.mSettings.TimeWithNcp = System.Math.Max(0.0M, System.Math.Min(value, 182.50M) / 365M);
			}
		}

		[DmFormat(Format = "#,0.##")]
		public decimal DaysPerMonthWithNcp
		{
			get
			{
				// Derived from the yearly figure, so the same 182.5-day cap applies: 0.30 gives
				// 109.5 / 12 = 9.125.
				return this.DaysPerYearWithNcp / 12M;
			}
			set
			{
				// The value is scaled to a year before the yearly setter clamps it: 20 per month
				// becomes 240, which is capped to 182.5.
				this.DaysPerYearWithNcp = value * 12M;
			}
		}

		[DmFormat(Format = "#,0.##")]
		public decimal DaysPerWeekWithNcp
		{
			get
			{
				return this.DaysPerYearWithNcp / 52M;
			}
			set
			{
				// A 52-week year is used in both directions, so 2 days a week is stored as 104
				// days a year.
				this.DaysPerYearWithNcp = value * 52M;
			}
		}

		[DmFormat(Format = "#,0.##")]
		public decimal DaysPerCurrentTimeUnit
		{
			get
			{
                decimal days = 0.0M;
				// Chooses by NcpPeriodUnit, not NcpTimeUnit; any unit other than Week or Month,
				// Year included, uses the yearly figure.
				switch (this.NcpPeriodUnit)
				{
					case TimeUnit.Week: days = this.DaysPerWeekWithNcp; break;
					case TimeUnit.Month: days = this.DaysPerMonthWithNcp; break;
					case TimeUnit.Year: days = this.DaysPerYearWithNcp; break;
					default: days = this.DaysPerYearWithNcp; break;
				}
				return days;
			}
			set
			{
				// Mirrors the getter's choice, so a value is written back in the same unit it was
				// read in.
				switch (this.NcpPeriodUnit)
				{
					case TimeUnit.Week: this.DaysPerWeekWithNcp = value; break;
					case TimeUnit.Month: this.DaysPerMonthWithNcp = value; break;
					case TimeUnit.Year: this.DaysPerYearWithNcp = value; break;
					default: this.DaysPerYearWithNcp= value; break;
				}
			}
		}
		public TimeUnit NcpTimeUnit
		{
			get
			{
				return this.mSettings.NcpTimeUnit;
			}
			set
			{
				this.mSettings.NcpTimeUnit = value;
			}
		}
		public TimeUnit NcpPeriodUnit
		{
			get
			{
				return this.mSettings.NcpPeriodUnit;
			}
			set
			{
				this.mSettings.NcpPeriodUnit = value;
			}
		}

		public string NcpPeriodUnitStr
		{
			get
			{
				return this.mSettings.NcpPeriodUnit.ToString();
			}
			set
			{
				try
				{
					// The parse ignores case, so month and Month both work; a null or unrecognised
					// string falls back to Year instead of throwing.
					this.NcpPeriodUnit = (TimeUnit)Enum.Parse(typeof(TimeUnit), value, true);
				}
				catch (Exception)
				{
					this.NcpPeriodUnit = TimeUnit.Year;
				}
			}
		}
		public SantaClaraTimeshareOption NcpSantaClaraOption
		{
			get
			{
				return this.mSettings.NcpSantaClaraOption;
			}
			set
			{
				this.mSettings.NcpSantaClaraOption = value;
			}
		}
		public Partner RawCustodian
		{
			get
			{
				return this.mSettings.Custodian;
			}
			set
			{
				this.mSettings.Custodian = value;
			}
		}
		public List<string> CustodianOptions
		{
			get
			{
				return this.mCaseData.PartnerOptions;
			}
		}
		[OptionsList("CustodianOptions")]
		public string Custodian
		{
			get
			{
				// Any custodian whose Id differs from Partner1's reads as p2, so this getter
				// returns only p1 or p2.
				return this.mSettings.Custodian.Id == this.Case.PrimaryRelationship.Partner1.Id ? "p1" : "p2";
			}
			set
			{
				// The p1/p2 tokens must match exactly, case included; any other text is treated as
				// a display name and handed to CustodianName.
				if (value == "p1")
				{
					this.mSettings.Custodian = this.Case.PrimaryRelationship.Partner1;
				}
				else if (value == "p2")
				{
					this.mSettings.Custodian = this.Case.PrimaryRelationship.Partner2;
				}
				else
				{
					this.CustodianName = value;
				}
			}
		}

		[OptionsList("CustodianOptions")]
		public string CustodianName
		{
			get
			{
				return this.getNameOrRole(this.mSettings.Custodian);
			}
			set
			{
				// Compares the value, ignoring case, with each partner's NameOrRole, Partner1
				// first, so if both partners share a name Partner1 wins.
				if (String.Compare(value, this.getNameOrRole(this.Case.PrimaryRelationship.Partner1), true) == 0)
				{
					this.mSettings.Custodian = this.Case.PrimaryRelationship.Partner1;
				}
				else if (String.Compare(value, this.getNameOrRole(this.Case.PrimaryRelationship.Partner2), true) == 0)
				{
					this.mSettings.Custodian = this.Case.PrimaryRelationship.Partner2;
				}
				else 
				{
					// A value matching neither partner still selects Partner2.
					this.mSettings.Custodian = this.Case.PrimaryRelationship.Partner2;
				}
			}
		}

		public TimeWithNcpMode TimeWithNcpMode
		{
			get
			{
				return this.mSettings.TimeWithNcpMode;
			}
			set
			{
				this.mSettings.TimeWithNcpMode=value;
			}
		}

		public TimeshareSchedule TimeshareSchedule
		{
			get
			{
				return this.mSettings.TimeshareSchedule;
			}
			set
			{
				this.mSettings.TimeshareSchedule = value;
			}
		}

		public string TimeshareScheduleId
		{
			get
			{
				if (this.TimeshareSchedule == null)
				{
					return null;
				}
				return this.TimeshareSchedule.Id;
			}
			set
			{
				// Null clears the schedule; an Id not found in the case's TimeshareSchedules is
				// ignored and the current schedule stays.
				if (value == null)
				{
					this.mSettings.TimeshareSchedule = null;
				}
				else if (this.mCaseData.TimeshareSchedules.ContainsKey(value))
				{
					this.mSettings.TimeshareSchedule = this.mCaseData.TimeshareSchedules[value];
				}
			}
		}

		public bool User8332Release
		{
			get
			{
				// Only Yes reads true; every other ThreeWayOption value reads false, and writing
				// stores only Yes or No, so the third state cannot be set through this property.
				return this.mSettings.User8332Release == ThreeWayOption.Yes;
			}
			set
			{
				this.mSettings.User8332Release = value ? ThreeWayOption.Yes : ThreeWayOption.No;
			}
		}

		public CreditQualificationMode EnableChildCareCredit
		{
			get
			{
				return this.mSettings.EnableChildCareCredit;
			}
			set
			{
				this.mSettings.EnableChildCareCredit = value;
			}
		}

		public CreditQualificationMode EnableChildTaxCredit
		{
			get
			{
				return this.mSettings.EnableChildTaxCredit;
			}
			set
			{
				this.mSettings.EnableChildTaxCredit = value;
			}
		}

		public CreditQualificationMode EnableEarnedIncomeCredit
		{
			get
			{
				return this.mSettings.EnableEarnedIncomeCredit;
			}
			set
			{
				this.mSettings.EnableEarnedIncomeCredit = value;
			}
		}

		public CreditQualificationMode EnableJchhCredit
		{
			get
			{
				return this.mSettings.EnableJchhCredit;
			}
			set
			{
				this.mSettings.EnableJchhCredit = value;
			}
		}

		public double HardshipValue
		{
			get
			{
				return this.mSettings.HardshipValue;
			}
			set
			{
				this.mSettings.HardshipValue = value;
			}
		}

		public bool HardshipExemption
		{
			get
			{
				return this.mSettings.HardshipExemption;
			}
			set
			{
				this.mSettings.HardshipExemption = value;
			}
		}

		/// <summary>
		/// Alias for HardshipValue.
		/// </summary>
		public double HsValue
		{
			get
			{
				return this.HardshipValue;
			}
			set
			{
				this.HardshipValue = value;
			}
		}

		public Partner HsParent
		{
			get
			{
				// Finds which primary partner's NewRelationship is the very object that holds this
				// child's parents. The match is by reference, so an equal but separate
				// relationship object is not recognised, and the result is null when neither
				// partner matches.
				PersonalRelationship parents = this.mChild.Parents;
				PersonalRelationship rel = this.Case.PrimaryRelationship;
				if (object.ReferenceEquals(parents, rel.Partner1.NewRelationship))
				{
					return rel.Partner1;
				}
				else if (object.ReferenceEquals(parents, rel.Partner2.NewRelationship))
				{
					return rel.Partner2;
				}
				else
				{
					return null;
				}
			}
		}

		public decimal HsChildCareExpenses
		{
			get
			{
				// Expenses are looked up in that parent's PerChildExpenses, keyed by this child,
				// and are converted between stored annual amounts and the display period. With no
				// HsParent the getter shows 0 and the setter does nothing.
				Partner parent = this.HsParent;
				if (parent != null)
				{
					return this.display(parent.PerChildExpenses[this.mChild].ChildCareExpenses);
				}
				return 0.0M;
			}
			set
			{
				Partner parent = this.HsParent;
				if (parent != null)
				{
					// Writes the expense field directly, so the child care credit recalculation in
					// PerChildExpensesComposite's setter does not run here.
					parent.PerChildExpenses[this.mChild].ChildCareExpenses = this.normalize(value);
				}
			}
		}

		public ChildComposite(Child kid, SupportCaseComposite caseData)
		{
			// mCaseData must be assigned before the settings lookup, because Case reads through
			// it.
			this.mChild = kid;
			this.mCaseData = caseData;
			this.mSettings = this.Case.ChildSettings[this.mChild] as ChildSettings;
		}
	}
}
