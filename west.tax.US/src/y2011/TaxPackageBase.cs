/*
 * Gives a tax package typed, lazily built access to a fixed set of federal forms and worksheets
 * that live in the inherited mForms table. The constructor registers each form's FormName key with
 * a null value. Each property first checks its private cache field and otherwise calls getForm.
 * getForm returns the instance already stored under that name, or builds one with new T(), stores
 * it and returns it. After the first read, a property keeps returning its cached object and does
 * not consult mForms again.
 */
using System;

namespace west.tax.us.y2011
{
    [Serializable]
    public abstract class TaxPackageBase : UsTaxPackage
    {
        /// <summary>
        /// Per-form cache fields. Each stays null until its property is first read, then holds the
        /// same object that getForm placed in mForms, so both paths reach one shared instance.
        /// </summary>
        private Form6251 mF6251;
        private FormW4 mFW4;
        private DedAndAdjWs mDedAndAdjWs;
        private SchedC mSchedC;
        private SchedD mSchedD;
        private DivCgWs mDivCgWs;
        private EicQualWs mEicQualWs;
        private SchedDTaxWs mSchedDTaxWs;
        private SchedA mSchedA;
        private AllowancesWs mAllowancesWs;
        private Pub972 mPub972;
        private CtcWs mCtcWs;
        private SSBeneWs mSSBeneWs;
        private EicWsB mEicWsB;
        private EicWsA mEicWsA;
        private Form8812 mF8812;
        private Form2441 mF2441;
        private Form1040 mF1040;

        /// <summary>
        /// Passes Jurisdiction.US, the caller's year and the literal 2011 to the base constructor,
        /// then seeds one key per form. A null value marks a form that is listed but not yet built,
        /// which is what getForm checks for.
        /// </summary>
        public TaxPackageBase(int year) : base(Jurisdiction.US, year, 2011)
        {
            mForms[Form6251.FormName]=null;
            mForms[FormW4.FormName]=null;
            mForms[DedAndAdjWs.FormName]=null;
            mForms[SchedC.FormName]=null;
            mForms[SchedD.FormName]=null;
            mForms[DivCgWs.FormName]=null;
            mForms[EicQualWs.FormName]=null;
            mForms[SchedDTaxWs.FormName]=null;
            mForms[SchedA.FormName]=null;
            mForms[AllowancesWs.FormName]=null;
            mForms[Pub972.FormName]=null;
            mForms[CtcWs.FormName]=null;
            mForms[SSBeneWs.FormName]=null;
            mForms[EicWsB.FormName]=null;
            mForms[EicWsA.FormName]=null;
            mForms[Form8812.FormName]=null;
            mForms[Form2441.FormName]=null;
            mForms[Form1040.FormName]=null;
        }

        public Form6251 F6251
        {
            // The ?? assignment calls getForm only while mF6251 is null. If the entry under
            // Form6251.FormName in mForms is later replaced, this property still returns the
            // earlier instance. Every property below follows the same pattern with its own field.
            get { return mF6251 ?? (mF6251=getForm<Form6251>(Form6251.FormName)); }
        }

        public FormW4 FW4
        {
            get { return mFW4 ?? (mFW4=getForm<FormW4>(FormW4.FormName)); }
        }

        public DedAndAdjWs DedAndAdjWs
        {
            get { return mDedAndAdjWs ?? (mDedAndAdjWs=getForm<DedAndAdjWs>(DedAndAdjWs.FormName)); }
        }

        public SchedC SchedC
        {
            get { return mSchedC ?? (mSchedC=getForm<SchedC>(SchedC.FormName)); }
        }

        public SchedD SchedD
        {
            get { return mSchedD ?? (mSchedD=getForm<SchedD>(SchedD.FormName)); }
        }

        public DivCgWs DivCgWs
        {
            get { return mDivCgWs ?? (mDivCgWs=getForm<DivCgWs>(DivCgWs.FormName)); }
        }

        public EicQualWs EicQualWs
        {
            get { return mEicQualWs ?? (mEicQualWs=getForm<EicQualWs>(EicQualWs.FormName)); }
        }

        public SchedDTaxWs SchedDTaxWs
        {
            get { return mSchedDTaxWs ?? (mSchedDTaxWs=getForm<SchedDTaxWs>(SchedDTaxWs.FormName)); }
        }

        public SchedA SchedA
        {
            get { return mSchedA ?? (mSchedA=getForm<SchedA>(SchedA.FormName)); }
        }

        public AllowancesWs AllowancesWs
        {
            get { return mAllowancesWs ?? (mAllowancesWs=getForm<AllowancesWs>(AllowancesWs.FormName)); }
        }

        public Pub972 Pub972
        {
            get { return mPub972 ?? (mPub972=getForm<Pub972>(Pub972.FormName)); }
        }

        public CtcWs CtcWs
        {
            get { return mCtcWs ?? (mCtcWs=getForm<CtcWs>(CtcWs.FormName)); }
        }

        public SSBeneWs SSBeneWs
        {
            get { return mSSBeneWs ?? (mSSBeneWs=getForm<SSBeneWs>(SSBeneWs.FormName)); }
        }

        public EicWsB EicWsB
        {
            get { return mEicWsB ?? (mEicWsB=getForm<EicWsB>(EicWsB.FormName)); }
        }

        public EicWsA EicWsA
        {
            get { return mEicWsA ?? (mEicWsA=getForm<EicWsA>(EicWsA.FormName)); }
        }

        public Form8812 F8812
        {
            get { return mF8812 ?? (mF8812=getForm<Form8812>(Form8812.FormName)); }
        }

        public Form2441 F2441
        {
            get { return mF2441 ?? (mF2441=getForm<Form2441>(Form2441.FormName)); }
        }

        public Form1040 F1040
        {
            get { return mF1040 ?? (mF1040=getForm<Form1040>(Form1040.FormName)); }
        }

        /// <summary>
        /// T must derive from CTaxForm and have a parameterless constructor. The cast throws
        /// InvalidCastException if the entry under name holds a form of another type. A null entry
        /// casts to null without error and falls through to creation on the next line.
        /// </summary>
        T getForm<T>(string name) where T: CTaxForm, new()
        {
            var f=(T)mForms[name];
            // The assignment expression yields the new T, so the fresh form is stored under name
            // and returned in one step. Later calls with the same name find it and skip creation.
            return f ?? (T)(mForms[name]=new T());
        }
    }
}
