using System;
using west.tax;
using west.tax.state;
using west.support.state.ca;

namespace west.tax.state.ca.y2012
{
	[Serializable]
	public abstract class TaxPackageBase : StateTaxPackage
	{
		#region properties

		public Form540ItemDeducWs F540ItemDeducWs
		{
			get
			{
				if( mF540ItemDeducWs == null )
					return mF540ItemDeducWs = getForm<Form540ItemDeducWs>( Form540ItemDeducWs.FormName );

				return mF540ItemDeducWs;
			}
		}
		public Form540 F540
		{
			get
			{
				if( mF540 == null )
					return mF540 = getForm<Form540>( Form540.FormName );

				return mF540;
			}
		}
		public AmtExemptWs AmtExemptWs
		{
			get
			{
				if( mAmtExemptWs == null )
					return mAmtExemptWs = getForm<AmtExemptWs>( west.tax.state.ca.y2012.AmtExemptWs.FormName );

				return mAmtExemptWs;
			}
		}
		public SchedP540 SchedP540
		{
			get
			{
				if( mSchedP540 == null )
					return mSchedP540 = getForm<SchedP540>( west.tax.state.ca.y2012.SchedP540.FormName );

				return mSchedP540;
			}
		}
		public SchedCa540 SchedCa540
		{
			get
			{
				if( mSchedCa540 == null )
					return mSchedCa540 = getForm<SchedCa540>( west.tax.state.ca.y2012.SchedCa540.FormName );

				return mSchedCa540;
			}
		}
		public CaFsAdjWs CaFsAdjWs
		{
			get
			{
				if( mCaFsAdjWs == null )
					return mCaFsAdjWs = getForm<CaFsAdjWs>( west.tax.state.ca.y2012.CaFsAdjWs.FormName );

				return mCaFsAdjWs;
			}
		}
		public AmtiWs AmtiWs
		{
			get
			{
				if( mAmtiWs == null )
					return mAmtiWs = getForm<AmtiWs>( west.tax.state.ca.y2012.AmtiWs.FormName );

				return mAmtiWs;
			}
		}

		#endregion

		#region functions

		private T getForm<T>( string name ) where T : west.tax.CTaxForm, new()
		{
			T t = (T) mForms[ name ];

			if( t == null )
				mForms[ name ] = t = new T();

			return t;
		}

		#endregion

		#region fields

		private Form540ItemDeducWs mF540ItemDeducWs = null;
		private Form540 mF540 = null;
		private AmtExemptWs mAmtExemptWs = null;
		private SchedP540 mSchedP540 = null;
		private SchedCa540 mSchedCa540 = null;
		private CaFsAdjWs mCaFsAdjWs = null;
		private AmtiWs mAmtiWs = null;

		#endregion

		#region construction

		public TaxPackageBase( int year ): base( Jurisdiction.CA, year, 2012 )
		{
			// We don't want these being automatically evaluated before we're ready. This gets around that.
			// Do not edit unless you are sure you're ok with changing the evaluation sequence. Really.
			mForms[ Form540ItemDeducWs.FormName ] = null;
			mForms[ Form540.FormName ] = null;
			mForms[ west.tax.state.ca.y2012.AmtExemptWs.FormName ] = null;
			mForms[ west.tax.state.ca.y2012.SchedP540.FormName ] = null;
			mForms[ west.tax.state.ca.y2012.SchedCa540.FormName ] = null;
			mForms[ west.tax.state.ca.y2012.CaFsAdjWs.FormName ] = null;
			mForms[ west.tax.state.ca.y2012.AmtiWs.FormName ] = null;
		}

		#endregion
	}
}
