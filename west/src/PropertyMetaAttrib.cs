/*
 * Attribute for properties that attaches a short description, notes and a Calculate flag that
 * stays true unless set.
 */
using System;

namespace west
{
    [AttributeUsage( AttributeTargets.Property )]
    public class PropertyMetaAttrib : Attribute
    {
        public string ShortDescription = "";
        public string Notes = "";
        public bool Calculate = true;

        public PropertyMetaAttrib()
        {
        }
    }
}
