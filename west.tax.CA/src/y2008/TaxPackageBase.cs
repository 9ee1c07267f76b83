/*
 * Holds the six forms of the 2008 California package and creates each one only when first asked
 * for. The constructor registers every form name in the base mForms table with a null entry. Each
 * typed property calls getForm, which builds the form through its parameterless constructor,
 * stores it under its name and caches it in a private field.
 */
using System;
using west.tax.state;

namespace west.tax.state.ca.y2008
{
  [Serializable]
  public abstract class TaxPackageBase : StateTaxPackage
  {
    private ScheduleCA540 mScheduleCA540;
    private ItemizedDeductionWorksheet mItemizedDeductionWs;
    private AMTWorksheet mAMTWs;
    private ScheduleP540 mScheduleP540;
    private AMTIWorksheet mAMTIWs;
    private Form540 mF540;
    public TaxPackageBase( int year ) : base(Jurisdiction.CA, year, 2008)
    {
      mForms[ScheduleCA540.FormName] = null;
      mForms[ItemizedDeductionWorksheet.FormName] = null;
      mForms[AMTWorksheet.FormName] = null;
      mForms[ScheduleP540.FormName] = null;
      mForms[AMTIWorksheet.FormName] = null;
      mForms[Form540.FormName] = null;
    }
    public ScheduleCA540 ScheduleCA540
    {
      // Once the field is set, later changes to mForms under this name are not seen through this
      // property.
      get { return mScheduleCA540 ?? (mScheduleCA540 = this.getForm<ScheduleCA540>(ScheduleCA540.FormName)); }
    }
    public ItemizedDeductionWorksheet ItemizedDeductionWs
    {
      get { return mItemizedDeductionWs ?? (mItemizedDeductionWs = this.getForm<ItemizedDeductionWorksheet>(ItemizedDeductionWorksheet.FormName)); }
    }
    public AMTWorksheet AMTWs
    {
      get { return mAMTWs ?? (mAMTWs = this.getForm<AMTWorksheet>(AMTWorksheet.FormName)); }
    }
    public ScheduleP540 ScheduleP540
    {
      get { return mScheduleP540 ?? (mScheduleP540 = this.getForm<ScheduleP540>(ScheduleP540.FormName)); }
    }
    public AMTIWorksheet AMTIWs
    {
      get { return mAMTIWs ?? (mAMTIWs = this.getForm<AMTIWorksheet>(AMTIWorksheet.FormName)); }
    }
    public Form540 F540
    {
      get { return mF540 ?? (mF540 = this.getForm<Form540>(Form540.FormName)); }
    }
    /// <summary>
    /// A null entry yields a new form that is stored back under the same name; an entry of another
    /// type makes the cast throw InvalidCastException.
    /// </summary>
    private T getForm<T>( string name ) where T : CTaxForm, new()
    {
      T form = (T)this.mForms[name];
      if (form == null)
      {
        this.mForms[name] = form = new T();
      }
      return form;
    }

  }
}
