/*
 * Record for one tracked property that differs from its baseline, kept so the change can be listed
 * or written back.
 */
using System;
using System.Reflection;

namespace west.support
{
  [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
  public class TrackedSettingChange
  {

    public System.Object BaseObj;
    public System.Object TestObj;
    public System.Reflection.PropertyInfo Property;
    public string Role;
    public string Context;
    public string PropertyName;
    public string Description;
    public System.Object Default;
    public System.Object Value;
  }

}
