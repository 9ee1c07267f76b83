/*
 * Keeps a jurisdiction-to-type table filled by Register, where a later registration replaces an
 * earlier one; Create builds a new instance through the type's parameterless constructor, or
 * returns null if the jurisdiction is unregistered.
 */
using System;
using System.Collections;
using west.tax;
namespace west.support.state
{
    public class GdlSupportCalculatorFactory
    {
        protected static Hashtable mCalcTypes = new Hashtable();

        public static void Register(Jurisdiction state, Type calcType)
        {
            mCalcTypes[state] = calcType;
        }

        public static IGdlSupportCalculator Create(Jurisdiction state)
        {
            if (mCalcTypes.ContainsKey(state))
                return (IGdlSupportCalculator)Activator.CreateInstance((Type)mCalcTypes[state]);
            return null;

        }
    }
}
