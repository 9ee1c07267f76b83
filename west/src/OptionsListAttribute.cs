/*
 * Property-only attribute carrying one string, given at construction and kept in a public field.
 */
using System;

namespace west
{
    [AttributeUsage(AttributeTargets.Property)]
    public class OptionsListAttribute: Attribute
    {
        public string mOptionsListProp;

        public OptionsListAttribute(string optionsListProp)
        {
            mOptionsListProp = optionsListProp;
        }
    }
}
