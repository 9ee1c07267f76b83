/*
 * Base for calculators that turn a SupportCase into IGdlSupportResults: subclasses supply the
 * calculation for a given case, the parameterless overload runs it on the stored SupportCase, and
 * FireCalculatedEvent passes results to Calculated subscribers.
 */
using System;
using System.Collections.Generic;

namespace west.support.state;

public abstract class GdlSupportCalculatorBase : IGdlSupportCalculator
{
    protected SupportCase mSupportCase;

    public SupportCase SupportCase
    {
        get { return mSupportCase; }
        set { mSupportCase = value;  }
    }

    public abstract IGdlSupportResults CalculateSupportResults(SupportCase suppCase);
    public IGdlSupportResults CalculateSupportResults()
    {
        return CalculateSupportResults(mSupportCase);
    }

    public delegate void CalculateEvent(IGdlSupportResults results);
    [field: NonSerialized]
    public event CalculateEvent Calculated;
    /// <summary>
    /// Does nothing when no handler is subscribed.
    /// </summary>
    public virtual void FireCalculatedEvent(IGdlSupportResults results)
    {
        if (Calculated != null)
            Calculated(results);
    }

    public virtual List<string> SpousalSupportMethods
    {
        get { return new List<string>(); }
    }

    /// <summary>
    /// SupportCase must be set first; turns off taxes in both P1Settings and P2Settings.
    /// </summary>
    public void DisableTaxes()
    {
        SupportCase.P1Settings.IncludesAnyTaxes = false;
        SupportCase.P2Settings.IncludesAnyTaxes = false;
    }
}
