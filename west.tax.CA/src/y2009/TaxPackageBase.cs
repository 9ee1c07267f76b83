/*
 * Abstract California state package for 2009 that owns seven forms and worksheets. The constructor
 * registers each form name in mForms with an empty entry. Each property creates its form on first
 * access through getForm, which stores it in mForms, and then caches it in a private field.
 */
#region References
using System;
using west.tax;
using west.util;
#endregion

namespace west.tax.state.ca.y2009
{
	[Serializable]
	public abstract class TaxPackageBase : StateTaxPackage
	{
		private ScheduleCA540 		mScheduleCA540;
		private ItemizedDeductionWorksheet 	mItemizedDeductionWs;
		private AMTWorksheet			mAMTWs;
		private ScheduleP540			mScheduleP540;
		private CaliforniaFilingStatusAdjustmentsWorksheet 	mCaliforniaFilingStatusAdjustmentsWs;
		private AMTIWorksheet			mAMTIWs;
		private Form540				mF540;

		/// <summary>
		/// Passes CA as the jurisdiction, the tax year, and 2009 as the package's form year.
		/// </summary>
		public TaxPackageBase( int year ) : base( Jurisdiction.CA, year, 2009 )
		{
			mForms[ScheduleCA540.FormName] = null;
			mForms[ItemizedDeductionWorksheet.FormName] = null;
			mForms[AMTWorksheet.FormName] = null;
			mForms[ScheduleP540.FormName] = null;
			mForms[CaliforniaFilingStatusAdjustmentsWorksheet.FormName] = null;
			mForms[AMTIWorksheet.FormName] = null;
			mForms[Form540.FormName] = null;
		}

		/// <summary>
		/// Once cached, the property returns its field, so a later replacement of the mForms entry
		/// is not seen here.
		/// </summary>
		public ScheduleCA540 ScheduleCA540
		{
			get
			{
				if ( mScheduleCA540 == null )
				{
					return mScheduleCA540 = getForm<ScheduleCA540>( ScheduleCA540.FormName );
				}
				return mScheduleCA540;
			}
		}

		public ItemizedDeductionWorksheet ItemizedDeductionWs
		{
			get
			{
				if ( mItemizedDeductionWs == null )
				{
					return mItemizedDeductionWs =
						getForm<ItemizedDeductionWorksheet>( ItemizedDeductionWorksheet.FormName );
				}
				return mItemizedDeductionWs;
			}
		}

		public AMTWorksheet AMTWs
		{
			get
			{
				if ( mAMTWs == null )
				{
					return mAMTWs = getForm<AMTWorksheet>( AMTWorksheet.FormName );
				}
				return mAMTWs;
			}
		}

		public ScheduleP540 ScheduleP540
		{
			get
			{
				if ( mScheduleP540 == null )
				{
					return mScheduleP540 = getForm<ScheduleP540>( ScheduleP540.FormName );
				}
				return mScheduleP540;
			}
		}

		public CaliforniaFilingStatusAdjustmentsWorksheet CaliforniaFilingStatusAdjustmentsWs
		{
			get
			{
				if ( mCaliforniaFilingStatusAdjustmentsWs == null )
				{
					return mCaliforniaFilingStatusAdjustmentsWs =
						getForm<CaliforniaFilingStatusAdjustmentsWorksheet>(
						CaliforniaFilingStatusAdjustmentsWorksheet.FormName );
				}
				return mCaliforniaFilingStatusAdjustmentsWs;
			}
		}

		public AMTIWorksheet AMTIWs
		{
			get
			{
				if ( mAMTIWs == null )
				{
					return mAMTIWs = getForm<AMTIWorksheet>( AMTIWorksheet.FormName );
				}
				return mAMTIWs;
			}
		}

		public Form540 F540
		{
			get
			{
				if ( mF540 == null )
				{
					return mF540 = getForm<Form540>( Form540.FormName );
				}
				return mF540;
			}
		}

		#region Generic Form Accessor
		/// <summary>
		/// Casts the registered entry to T, creating and storing a new T when it is null. An entry
		/// of another form type makes the cast throw.
		/// </summary>
		private T getForm<T>( string name ) where T : CTaxForm, new()
		{
			T ret = (T) mForms[name];
			if ( ret == null )
			{
				mForms[name] = ret = new T();
			}

			return ret;
		}
		#endregion
	}
}
