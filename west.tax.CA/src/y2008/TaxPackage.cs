using System;
using System.Collections.Generic;
using west.tax;
using LitJson;

namespace west.tax.state.ca.y2008
{
  [Serializable]
  public class TaxPackage : TaxPackageBase
  {
    public TaxPackage( int year ) : base(year)
    {
    }

    public override List<string> FormNames
    {
      get
      {
        // Builds a new list on every read, in this order, so callers can change it without
        // affecting the package.
        return new List<string>( new[] {
          Form540.FormName,
          ScheduleCA540.FormName,
          ScheduleP540.FormName,
          ItemizedDeductionWorksheet.FormName,
          AMTWorksheet.FormName,
          AMTIWorksheet.FormName
        } );
      }
    }

    public override bool UsingAmt
    {
      get { return F540.line31 > 0m; }
    }

    protected decimal mStandardDeduction;

    public decimal StandardDeduction
    {
      get
      {
        return mStandardDeduction;
      }
      set
      {
        mStandardDeduction = value;
      }
    }

    public override decimal IncomeTax
    {
      get { return (decimal)Multiplier * this.F540.line48; }
    }

    public override decimal IncomeTaxDue
    {
      get { return (decimal)Multiplier * this.F540.line48; }
    }

    protected decimal mItemizedDeduction;

    public decimal ItemizedDeduction
    {
      get
      {
        return mItemizedDeduction;
      }
      set
      {
        mItemizedDeduction = value;
      }
    }

    protected bool mItemized;

    public bool Itemized
    {
      get
      {
        return mItemized;
      }
      set
      {
        mItemized = value;
      }
    }

    protected bool mQualifiesForJchhCredit;

    public bool QualifiesForJchhCredit
    {
      get
      {
        return mQualifiesForJchhCredit;
      }
      set
      {
        mQualifiesForJchhCredit = value;
      }
    }

    protected bool mQualifiesForRentCredit;

    public bool QualifiesForRentCredit
    {
      get
      {
        return mQualifiesForRentCredit;
      }
      set
      {
        mQualifiesForRentCredit = value;
      }
    }

    protected int mPersonalExemptions;

    public int PersonalExemptions
    {
      get
      {
        return mPersonalExemptions;
      }
      set
      {
        mPersonalExemptions = value;
      }
    }

    public override decimal TaxLiability
    {
      get { return IncomeTax + CasdiOwed + SpouseCasdiOwed; }
    }

    public override decimal WageTaxes
    {
      get { return PrimaryWageTaxes + SpouseWageTaxes; }
    }

    public override decimal PrimaryWageTaxes
    {
      get { return CasdiOwed; }
    }

    public override decimal SpouseWageTaxes
    {
      get { return SpouseCasdiOwed; }
    }

    public override decimal GetCredit( string creditName )
    {
      // Returns 0 for every credit name, including names it does not know.
      return 0;
    }

    public override void getCustomComputationDetails( JsonWriter w )
    {
      base.getCustomComputationDetails( w );
      // Math.Round on decimal rounds halves to even, so 12.5 is written as 12 and 13.5 as 14.
      w.WriteProperty( "incomeTax", Math.Round( IncomeTaxDue ) );
      w.WriteProperty( "casdi", Math.Round( WageTaxes ) );
    }
  }
}
