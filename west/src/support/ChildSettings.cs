using System;
using west.support.state;
using west.support.timeshare;
using west.tax;



namespace west.support
{
	/// <summary>
	/// Per-child settings for a support case: timeshare with the NCP, custodian, dependent
	/// exemption release, credit choices and hardship values. Clone is a shallow MemberwiseClone,
	/// so a copy shares the same Partner, Child and SupportCase objects.
	/// </summary>
	[Serializable()]
	public class ChildSettings : IChildSettings
	{
		/// <summary>
		/// The default time with the CP for a child
		/// </summary>
		public static decimal DefaultTimeWithCp
		{
			get
			{
				// Equals 1 - DefaultTimeWithNcp. Keep the two defaults summing to 1 so
				// CustodialTime and TimeWithNcp stay consistent.
				return 0.80m;
			}
		}
		/// <summary>
		/// The default time with an NCP for a child
		/// </summary>
		public const decimal DefaultTimeWithNcp = 0.20m;

		protected SupportCase mCase;
		protected TimeUnit mNcpTimeUnit = TimeUnit.Day;
		protected TimeUnit mNcpPeriodUnit = TimeUnit.Year;
		protected SantaClaraTimeshareOption mNcpSantaClaraOption = SantaClaraTimeshareOption.A;
		/// <summary>
		/// Starts at 0.20, matching DefaultTimeWithNcp, so a new child gets CustodialTime 0.80.
		/// </summary>
		protected decimal mUserTimeWithNcp = DefaultTimeWithNcp;
		protected Partner mCustodian = null;
		protected ThreeWayOption mUser8332Release = ThreeWayOption.No;
		protected TimeWithNcpMode mTimeWithNcpMode = TimeWithNcpMode.User;
		protected String mTsSchedId = null;
		protected CreditQualificationMode mEnableChildCareCredit;
		protected CreditQualificationMode mEnableChildTaxCredit;
		protected CreditQualificationMode mEnableEarnedIncomeCredit;
		private CreditQualificationMode mEnableJchhCredit;
			
		protected Child mChild;

		/// <summary>
		/// Hardship defaults to on, so by default a new-relationship child counts as released
		/// unless the release is set to No.
		/// </summary>
		double mHardshipValue = 1.0;
		bool mHardshipExemption = true;

		public ChildSettings()
		{
		}

		/// <summary>
		/// mCase stays null with this constructor, so TimeshareSchedule throws when a schedule id
		/// is set.
		/// </summary>
		public ChildSettings(Child k)
		{
		  mChild = k;
		}

		public ChildSettings(Child k, SupportCase suppCase)
		{
			mCase = suppCase;
		  mChild = k;
		}
		#region IChildSettings Members

		
		/// <summary>
		/// The unit used to measure the time with the NCP in a timeshare arrangement.
		/// </summary>
		[DMSerialization()]
		public TimeUnit NcpTimeUnit
		{
			get
			{
				return mNcpTimeUnit;
			}
			set
			{
				mNcpTimeUnit = value;
			}
		}
		/// <summary>
		/// The unit of period used in the pattern of the NCP timeshare.
		/// </summary>
		[DMSerialization()]
		public TimeUnit NcpPeriodUnit
		{
			get
			{
				return mNcpPeriodUnit;
			}
			set
			{
				mNcpPeriodUnit = value;
			}
		}
		/// <summary>
		/// The santa clara option chosed
		/// </summary>
		[DMSerialization()]
		public SantaClaraTimeshareOption NcpSantaClaraOption
		{
			get
			{
				return mNcpSantaClaraOption;
			}
			set
			{
				mNcpSantaClaraOption = value;
			}
		}
		/// <summary>
		/// The custodian of the child
		/// </summary>
		[DMSerialization()]
		public Partner Custodian
		{
			get
			{
				return mCustodian;
			}
			set
			{
				mCustodian = value;
			}
		}
		/// <summary>
		/// The fraction of time with the NCP as a rate.
		/// </summary>
		public decimal TimeWithNcp
		{
			get
			{
				// Only UserValue reads the stored rate. The other modes compute it from the Santa
				// Clara option or from the linked schedule's total visit time.
				if(TimeWithNcpMode == TimeWithNcpMode.User)
				{
					return mUserTimeWithNcp;
				}
				else if(TimeWithNcpMode == TimeWithNcpMode.SantaClaraOption)
				{
					return Timeshare.GetSantaClaraTimeshare(mNcpSantaClaraOption);
				}
				else // any dynamic timeshare schedule
				{
					// A schedule id with no matching schedule in the case gives 0 time with the
					// NCP, not an error.
					if(TimeshareSchedule == null)
					{
						return 0.0m;
					}
					else
					{
						return TimeshareSchedule.TotalVisitTime;
					}
				}
							
			}
			set
			{
				// The setter always writes the user value, even when the mode is SantaClaraOption
				// or a schedule. In those modes the getter will not return what was just set.
				UserTimeWithNcp = value;
			}
		}

		/// <summary>
		/// The fraction of time with the NCP as a rate as specified by the user
		/// </summary>
		[DMSerialization()]
		public decimal UserTimeWithNcp
		{
			get
			{
				return mUserTimeWithNcp;
			}
			set
			{
				mUserTimeWithNcp = value;
			}
		}

		public decimal GetTimeWithParent(Partner parent)
		{
			// Compared by reference. Any parent other than the custodian, including null, gets
			// TimeWithNcp.
			if(parent == Custodian)
			{
				// CustodialTime is the complement of TimeWithNcp, so the two results add up to 1.
				return CustodialTime;
			}
			else
			{
				return TimeWithNcp;
			}
		}
		/// <summary>
		/// Whether or not the time with NCP should reference
		/// a user value or a dynamic time shared schedule
		/// </summary>
		[DMSerialization()]
		public TimeWithNcpMode TimeWithNcpMode
		{
			get
			{
				return mTimeWithNcpMode;
			}
			set
			{
				if(mTimeWithNcpMode != value)
				{
					// Switching into SantaClaraOption with option None would give no usable rate,
					// so the option falls back to A.
					if(value == TimeWithNcpMode.SantaClaraOption)
					{
						if(NcpSantaClaraOption == SantaClaraTimeshareOption.None)
						{
							NcpSantaClaraOption = SantaClaraTimeshareOption.A;
						}
					}
				}
				mTimeWithNcpMode = value;
			}
		}

		public TimeshareSchedule TimeshareSchedule
		{
			get
			{
				// Only the id is stored and is resolved against the case each time. Changing the
				// case's schedule collection changes this result without touching the child.
				if(mTsSchedId != null)
				{
					if(mCase.TimeshareSchedules.ContainsKey(mTsSchedId))
					{
						return (TimeshareSchedule) mCase.TimeshareSchedules[mTsSchedId];
					}
					else
					{
						return null;
					}
				}
				else
				{
					return null;
				}
			}
			set
			{
				if(value != null)
				{
				  // Stores only the id. The schedule must also be present in
				  // mCase.TimeshareSchedules, or the getter returns null.
				  mTsSchedId = value.Id;
				}
				else
				{
					mTsSchedId = null;
				}
				  				  
			}
		}
		/// <summary>
		/// The identifier of the matching TimeshareSchedule that this child
		/// uses when determining visitation time and/or when the
		/// TimeSchedule option is selected.
		/// 
		/// This property is only provided so it can be serialized.
		/// </summary>
		[DMSerialization()]
		public string TimeshareScheduleId
		{
			get
			{
				return mTsSchedId;
			}
			set
			{
				mTsSchedId = value;
			}
		}
		[DMSerialization]
		[DmTrackSetting("Dependent Exemption Release")]
		public ThreeWayOption User8332Release
		{
			get
			{
				return mUser8332Release;
			}
			set
			{
				mUser8332Release =value;
			}
		}
		


		#endregion

		#region IChildSettings Members
		[DMSerialization]
		[DmTrackSetting("Child Care Credit")]
		public CreditQualificationMode EnableChildCareCredit
		{
			get
			{
				return mEnableChildCareCredit;
			}
			set
			{
				mEnableChildCareCredit = value;
			}
		}

		[DMSerialization]
		[DmTrackSetting("Child Tax Credit")]
		public CreditQualificationMode EnableChildTaxCredit
		{
			get
			{
				return mEnableChildTaxCredit;
			}
			set
			{
				mEnableChildTaxCredit = value;
			}
		}
		
		[DMSerialization]
		[DmTrackSetting("Earned Income Credit")]
		public CreditQualificationMode EnableEarnedIncomeCredit
		{
			get
			{
				return mEnableEarnedIncomeCredit;
			}
			set
			{
				mEnableEarnedIncomeCredit = value;
			}
		}

		[DMSerialization]
		[DmTrackSetting("JCHH Credit")]
		public CreditQualificationMode EnableJchhCredit
		{
			get
			{
				return mEnableJchhCredit;
			}
			set
			{
				mEnableJchhCredit = value;
			}
		}
		#endregion
		#region IChildSettings Members

		[DMSerialization]
		public double HardshipValue
		{
			get
			{
				return mHardshipValue;
			}
			set
			{
				mHardshipValue = value;
			}
		}

		[DMSerialization]
		public bool HardshipExemption
		{
			get
			{
				return mHardshipExemption;
			}
			set
			{
				mHardshipExemption = value;
			}
		}

		public decimal CustodialTime
		{
			get
			{
				// Worked example: user time with NCP 0.20 gives 0.80. The value is not clamped, so
				// a user value above 1 gives a negative result.
				return 1-TimeWithNcp;
			}
			set
			{
				// Stores the complement. Setting 0.65 makes UserTimeWithNcp 0.35.
				this.mUserTimeWithNcp = 1.0m-value;
			}
		}
		#endregion
		#region ICloneable Members

		public object Clone()
		{
			// Shallow copy. The child, case and custodian references are shared with the original.
			return this.MemberwiseClone();
		}

		#endregion
	}
}
