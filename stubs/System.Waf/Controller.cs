// Stand-in for System.Waf.Applications.Controller of the System.Waf framework (not served):
// the base class of application controllers. Callers use no member of it.

namespace System.Waf.Applications
{
    /// <summary>
    /// Base class for the controllers that drive an application's use cases.
    /// </summary>
    public abstract class Controller
    {
    }
}
