/*
 * Detects the Mono runtime by whether its Mono.Runtime type can be loaded.
 */
using System;

namespace west.util
{
    public class Mono
    {
        public static bool IsRunningOnMono()
        {
            return Type.GetType("Mono.Runtime") != null;
        }
    }
}
