/*
 * Exposes a class to COM callers, with a notify method taking a message string.
 */
using System.Runtime.InteropServices;

namespace dissomaster.Controllers
{
    [ComVisible(true)]
    public class CashFlowController
    {

        public void notify(string msg)
        {
        }
    }
}
