/*
 * Converts between XML text and typed values. The first XmlConvert parses a string into the
 * requested type by testing the type in a fixed order. The second writes a value as text, using
 * System.Xml.XmlConvert formats for decimals, integers, booleans, dates and doubles, and ToString
 * for anything else.
 */
using System;
using System.Xml;

namespace west.xml.toolkit
{
    /// <summary>
    /// Namespace URIs for case and results XML documents.
    /// </summary>
    public class GlpXmlNamespace
    {
        public GlpXmlNamespace()
        {
        }

        public static readonly string Case = "http://calcvendor.example/xml/calc/case";
        public static readonly string Results = "http://calcvendor.example/xml/calc/results";
    }

    public class XmlTk
    {
        public static object XmlConvert(string xmlData, System.Type t)
        {
            object o = xmlData;
            int tmp;
            // Enums parse case-sensitively by member name or numeric string, so the integer text
            // written by the other overload reads back.
            if (t.IsEnum)
                o = Enum.Parse(t, xmlData);
            else
                if (t == typeof(System.DateTime))
                o = System.Xml.XmlConvert.ToDateTime(xmlData,
                    XmlDateTimeSerializationMode.Local);
            else
                if (t == typeof(decimal))
            {
                try
                {
                    o = System.Xml.XmlConvert.ToDecimal(xmlData);
                }
                catch (Exception)
                {
                    // Fallback for text that XmlConvert.ToDecimal rejects, such as exponent form
                    // like 1E3; the text is parsed as a double under the current culture and cast
                    // to decimal.
                    o = ((decimal)Double.Parse(xmlData));
                }
            }
            else
                    if (t == typeof(TimePeriod) && int.TryParse(xmlData, out tmp))
            {
                // Numeric text maps 1 to Yearly and every other integer to Monthly.
                o = (int.Parse(xmlData) == 1) ? TimePeriod.Yearly : TimePeriod.Monthly;
            }
            else
                        if (t == typeof(TimePeriod) && xmlData.GetType() == typeof(string))
            {
                switch (xmlData)
                {
                    case "Weekly":
                        o = TimePeriod.Weekly;
                        break;
                    case "Bi-weekly":
                        o = TimePeriod.Bi_weekly;
                        break;
                    case "Semi-monthly":
                        o = TimePeriod.Semi_monthly;
                        break;
                    case "Bi-monthly":
                        o = TimePeriod.Bi_monthly;
                        break;
                    case "Quarterly":
                        o = TimePeriod.Quarterly;
                        break;
                    case "Semi-annual":
                        o = TimePeriod.Semi_annual;
                        break;
                    case "Monthly":
                        o = TimePeriod.Monthly;
                        break;
                    // Unrecognised text, including the word Yearly itself, falls back to Yearly.
                    default:
                        o = TimePeriod.Yearly;
                        break;
                }
            }
            else if (t == typeof(Guid) && xmlData.GetType() == typeof(string))
                o = Guid.Parse(xmlData);
            else
                o = Convert.ChangeType(xmlData, t);

             return o;
        }

        public static string XmlConvert(object o)
        {
            string xmlData = null;

            // Null input yields null.
            if (o != null)
            {
                // Decimal is tested before the integer case, and enums are cast to int, which
                // unboxes an int-based enum to its numeric value.
                if (o is decimal)
                    xmlData = System.Xml.XmlConvert.ToString((decimal)o);
                else
                    if (o is int || o.GetType().IsEnum)
                    xmlData = System.Xml.XmlConvert.ToString((int)o);
                else
                        if (o is short)
                    xmlData = System.Xml.XmlConvert.ToString((short)o);
                else
                            if (o is bool)
                    xmlData = System.Xml.XmlConvert.ToString((bool)o);
                else
                                if (o is System.DateTime)
                    xmlData = System.Xml.XmlConvert.ToString((DateTime)o, XmlDateTimeSerializationMode.Local);
                else if (o is Double)
                    xmlData = System.Xml.XmlConvert.ToString((Double)o);
                else
                    xmlData = o.ToString();
            }

            return xmlData;
        }
    }
}
