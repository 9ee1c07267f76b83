/*
 * Process-wide mutable mode flags, where QaDebugMode is true whenever either QA or debug mode is
 * on.
 */
using NLog;

namespace west
{
    public class Global {
        public static bool DebugMode = false;
        public static bool ExperimentalMode = false;
        public static bool QaMode = false;

        public static bool QaDebugMode { get { return QaMode || DebugMode; } }
    }
}
