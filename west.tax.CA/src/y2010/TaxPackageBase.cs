/*
 * Registers the seven 2010 California forms by name in the inherited mForms table and supplies
 * each one on demand. Each form property caches its instance in a private field. On first read it
 * calls getForm, which creates the form and stores it in mForms when the slot is null. Later reads
 * return the same object, so all code using the package works on one copy of each form.
 */
using System;

using west.tax;
using west.tax.state;
using west.support.state.ca;

namespace west.tax.state.ca.y2010 {
	[Serializable]
		public abstract class TaxPackageBase : StateTaxPackage {

			/// <summary>
			/// Null entries reserve the names; no form is built until its property is first read.
			/// </summary>
			public TaxPackageBase(int year) : base(Jurisdiction.CA, year, 2010) {
				mForms[Form540ItemDeducWs.FormName] = null;
				mForms[Form540.FormName] = null;
				mForms[AmtExemptWs.FormName] = null;
				mForms[SchedP540.FormName] = null;
				mForms[SchedCa540.FormName] = null;
				mForms[CaFsAdjWs.FormName] = null;
				mForms[AmtiWs.FormName] = null;
			}

			private Form540ItemDeducWs mF540ItemDeducWs;
			public Form540ItemDeducWs F540ItemDeducWs {
				get { return mF540ItemDeducWs ?? (mF540ItemDeducWs = getForm<Form540ItemDeducWs>(Form540ItemDeducWs.FormName)); }
			}

			private Form540 mF540;
			public Form540 F540 =>
					mF540 ?? (mF540 = getForm<Form540>(Form540.FormName));

			private AmtExemptWs mAmtExemptWs;
			public AmtExemptWs AmtExemptWs =>
					mAmtExemptWs ?? (mAmtExemptWs = getForm<AmtExemptWs>(AmtExemptWs.FormName));

			private SchedP540 mSchedP540;
			public SchedP540 SchedP540 =>
					mSchedP540 ?? (mSchedP540 = getForm<SchedP540>(SchedP540.FormName));

			private SchedCa540 mSchedCa540;
			public SchedCa540 SchedCa540 =>
					mSchedCa540 ?? (mSchedCa540 = getForm<SchedCa540>(SchedCa540.FormName));

			private CaFsAdjWs mCaFsAdjWs;
			public CaFsAdjWs CaFsAdjWs =>
					mCaFsAdjWs ?? (mCaFsAdjWs = getForm<CaFsAdjWs>(CaFsAdjWs.FormName));

			private AmtiWs mAmtiWs;
			public AmtiWs AmtiWs =>
					mAmtiWs ?? (mAmtiWs = getForm<AmtiWs>(AmtiWs.FormName));

			/// <summary>
			/// The cast throws if the slot holds a form of another type. Writing the new form back
			/// into mForms keeps the table and the caching property pointing at the same object.
			/// </summary>
			private T getForm<T>(string name) where T : CTaxForm, new() {
				var F = (T)mForms[name];

				if (F == null) {
					mForms[name] = F = new T();
				}

				return F;
			}
		}
}
