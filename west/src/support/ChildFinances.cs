/*
 * Holds one child's final child-support and add-on amounts together with the partner who pays
 * each. The child is set by the constructor and reachable only through the protected Child
 * property.
 */
using System;

using west.support;

namespace west.support {
  public class ChildFinances : ICloneable {

    private Child mChild;
    protected decimal mChildSupportDue;		// Child Support Final Result
    /// <summary>
    /// Null until a payer is assigned.
    /// </summary>
    protected Partner mChildSupportPayor;	// Child Support Final Result Payer
    protected decimal mAddonsDue;           // Add-Ons Final Result
    protected Partner mAddonsPayor;         // Add-ons Final Result Payer


    //============================= ChildFinances =================================
    public ChildFinances(Child kid) {
      mChild = kid;
    }

    protected Child Child {
      get { return mChild; }
      set { mChild = value; }
    }

    //============================= ChildSupportDue =================================
    public decimal ChildSupportDue {
      get { return mChildSupportDue; }
      set { mChildSupportDue = value; }
    }

    //============================= AddonsPayor =================================
    public Partner AddonsPayor {
      get { return mAddonsPayor; }
      set { mAddonsPayor = value; }
    }

    //============================= ChildSupportPayor =================================
    public Partner ChildSupportPayor {
      get { return mChildSupportPayor; }
      set { mChildSupportPayor = value; }
    }

    //============================= AddonsDue =================================
    public decimal AddonsDue {
      get { return mAddonsDue; }
      set { mAddonsDue = value; }
    }


    //============================= Clone =================================
    #region ICloneable Members
    public object Clone() {
      // Shallow copy: the clone shares the same Child and Partner objects, and only the decimal
      // amounts are independent.
      return MemberwiseClone();
    }


    #endregion
  }

}
