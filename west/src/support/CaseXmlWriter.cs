/*
 * Serializes a support case object graph to XML by reflection, and separately writes a guideline
 * results summary. WriteCase wraps the graph in a dissomaster root with a head holding the
 * assembly file version and save time, then hands the case to writeObject. writeObject walks the
 * public properties that carry DMSerializationAttribute and sends each one to writeDictionary, an
 * a/a-item list, a nested object under a p element, or writeXmlParam for scalars. Nested values go
 * back through writeOuterObject, which adds an o element naming the runtime type for reference
 * values. Every method writes into the single XmlTextWriter in mXw, so start and end calls must
 * stay balanced.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

using west.support;
using west.support.state;
using west.tax;
using west.support.timeshare;
using west.support.util;

namespace west.support {


  //////////////////////////////////////////////////////////////////////////////////
  // CaseXmlWriter Class ///////////////////////////////////////////////////////////
  //////////////////////////////////////////////////////////////////////////////////

  public class CaseXmlWriter {

    /// <summary>
    /// Written as the payer in WriteResults when a support category has no payor.
    /// </summary>
    public static readonly string NoPartnerString = "N/A";

    public static readonly string DissomasterElementName = "dissomaster";

    public static readonly string HeadElementName = "head";
    public static readonly string VersionElementName = "version";
    public static readonly string SavedElementName = "saved";

    public static readonly string CaseElementName = "support-case";

    /// <summary>
    /// The element and attribute names below make up the vocabulary of the written format; renaming
    /// any of them changes the XML produced.
    /// </summary>
    public static readonly string PropertyElementName = "p";
    public static readonly string ObjectElementName = "o";

    public static readonly string ArrayElementName = "a";
    public static readonly string ArrayItemElementName = "a-item";

    public static readonly string DictElementName = "d";
    public static readonly string DictEntryElementName = "d-entry";
    public static readonly string KeyElementName = "k";
    public static readonly string ValueElementName = "v";
    public static readonly string RefElementName = "r";
    public static readonly string PrimitiveElementName = "t"; // text

    public static readonly string TypeAttributeName = "type";
    public static readonly string IsNullAttributeName = "isnull";
    public static readonly string IndexAttributeName = "index";
    public static readonly string NameAttributeName = "name";
    public static readonly string OidAttributeName = "oid";
    public static readonly string IsOidAttributeName = "isOid";


    /// <summary>
    /// The one writer every method appends to; nothing here closes it, so whoever owns the
    /// underlying stream closes it.
    /// </summary>
    private XmlTextWriter mXw;


    /// <summary>
    /// Wraps the stream in UTF-8 without a byte-order mark and indents the output.
    /// </summary>
    public CaseXmlWriter(Stream outStrm) {
      mXw = new XmlTextWriter(outStrm, new UTF8Encoding(false));
      mXw.Formatting = Formatting.Indented;
    }

    /// <summary>
    /// Uses a caller-supplied writer as it is, keeping its encoding and formatting, so case output
    /// can go into a document the caller is already building.
    /// </summary>
    public CaseXmlWriter(XmlTextWriter outStrm) {
      this.mXw = (XmlTextWriter) outStrm;
    }


    /// <summary>
    /// Writes a full standalone document, XML declaration included.
    /// </summary>
    public virtual void WriteCase(Object suppCase) {
      WriteCase(suppCase, true);
    }


    /// <summary>
    /// Reads the file version of the assembly containing this class from its file on disk, on every
    /// access.
    /// </summary>
    public String VersionNumber {
      get {
        FileVersionInfo version;
        version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
        return version.FileVersion;
      }
    }


    /// <summary>
    /// With completeDoc false, no XML declaration or document end is written, so the dissomaster
    /// element can be nested inside an open document. The writer is flushed but not closed.
    /// </summary>
    public virtual void WriteCase(Object suppCase, bool completeDoc) {
      if (completeDoc) {
        mXw.WriteStartDocument();
      }

      mXw.WriteStartElement(DissomasterElementName);

      mXw.WriteStartElement(HeadElementName);
      mXw.WriteElementString(VersionElementName, VersionNumber);
      // Save time in local time with its offset, in XML date format.
      mXw.WriteElementString(SavedElementName, System.Xml.XmlConvert.ToString(System.DateTime.Now, XmlDateTimeSerializationMode.Local));
      mXw.WriteEndElement();

      mXw.WriteStartElement(CaseElementName);
      writeObject(suppCase);
      mXw.WriteEndElement();

      mXw.WriteEndElement();

      if (completeDoc) {
        mXw.WriteEndDocument();
      }

      Flush();
    }

    public void Flush() {
      mXw.Flush();
    }


    //////////////////////////////////////////////////////////////////////////////////
    // Writing Core Methods //////////////////////////////////////////////////////////
    //////////////////////////////////////////////////////////////////////////////////

    #region Writing Core Methods
    public void writeObject(Object o) {
      // Starts with an empty name prefix and with references allowed.
      writeObject(o, "");
    }

    protected void writeObject(Object o, string prefix) {
      writeObject(o, prefix, false);
    }

    /// <summary>
    /// Null writes an r element with isnull. A type marked with DMSerializationAttribute whose Ref
    /// is true is written only as an r reference carrying its oid, unless noRefs is set; otherwise
    /// each serializable property is written in turn. noRefs covers this object only: nested values
    /// use the NoRefs of their own property attribute.
    /// </summary>
    public void writeObject(Object o, string prefix, bool noRefs) {
      if (prefix == null)
        prefix = "";
      if (o == null) {
        writeIdRef(o);
        return;
      } else {
        Type type;
        type = o.GetType();

        bool refByDefault;
        refByDefault = false;
        object[] attributes;
        // Only the attribute declared on the runtime type itself is read, since inherit is false.
        attributes = type.GetCustomAttributes(typeof(DMSerializationAttribute), false);
        if (attributes.Length > 0) {
          refByDefault = ((DMSerializationAttribute) attributes[0]).Ref;
        }

        if (!noRefs && (refByDefault)) {
          writeIdRef(o);
        } else {
          PropertyInfo[] properties;
          properties = getWritableProperties(o);
          foreach (PropertyInfo property in properties) {
            String name;
            name = property.Name;
            DMSerializationAttribute attr;
            // Indexing [0] holds because getWritableProperties returns only properties that carry
            // this attribute.
            attr =(DMSerializationAttribute) property.GetCustomAttributes(typeof(DMSerializationAttribute), false)[0];
            bool isList;
            bool isDictionary;
            Type[] interfaces;
            // The interfaces of the declared property type choose the branch, not the runtime
            // value.
            interfaces = property.PropertyType.GetInterfaces();
            isList = false;
            isDictionary = false;
            foreach (Type interface_ in interfaces) {
              // A property named QbidWorksheets goes to the list branch whenever its type
              // implements at least one interface.
              if (interface_ == typeof(IList) || name == "QbidWorksheets") {
                isList = true;
              }
              else if (interface_ == typeof(IDictionary)) {
                isDictionary = true;
              }
            }
            // Dictionaries are tested first, so a type implementing both IDictionary and IList is
            // written as a dictionary.
            if (isDictionary) {
              mXw.WriteStartElement(PropertyElementName);
              mXw.WriteAttributeString(NameAttributeName, property.Name);

              IDictionary dictionary;
              dictionary = (IDictionary) property.GetValue(o, null);
              writeDictionary(dictionary, prefix, attr.KeyIsOid, attr.NoRefs);

              mXw.WriteEndElement();
            } else if (property.PropertyType.IsArray | isList) {
              if (attr.Recurse) {
                mXw.WriteStartElement(PropertyElementName);
                mXw.WriteAttributeString(NameAttributeName, property.Name);
                mXw.WriteAttributeString(TypeAttributeName, property.PropertyType.ToString());

                mXw.WriteStartElement(ArrayElementName);
                IList array;
                array = (IList) property.GetValue(o, null);
                int index2;
                index2 = 0;
                // Each item carries its zero-based position; a null item leaves an empty a-item,
                // so later indexes stay aligned.
                foreach (Object obj in array) {
                  mXw.WriteStartElement(ArrayItemElementName);
                  mXw.WriteAttributeString(IndexAttributeName, index2.ToString());
                  if (obj != null) {
                    writeOuterObject(obj, prefix, attr.NoRefs);
                  }
                  mXw.WriteEndElement();
                  index2++;
                }
                mXw.WriteEndElement();

                mXw.WriteEndElement();
              } else {
                writeXmlParam(attr.getName(property.Name, prefix), property.GetValue(o, null));
              }

            } else if (property.PropertyType.IsClass) {
              // Only class types that themselves carry DMSerializationAttribute are nested; other
              // classes are written as scalar parameters.
              attributes = property.PropertyType.GetCustomAttributes(typeof(DMSerializationAttribute), false);
              if (attributes.Length > 0) {
                mXw.WriteStartElement(PropertyElementName);
                mXw.WriteAttributeString(NameAttributeName, property.Name);
                DMSerializationAttribute sca;
                sca = (DMSerializationAttribute) attributes[0];
                if (attr.Recurse) {
                  // Write out nested objects as if local to containing object
                  // (.i.e., Name Prefix ignored)
                  writeOuterObject(property.GetValue(o, null), prefix, attr.NoRefs);
                } else {
                  // Write out nested objects in their own namespace
                  object obj;

                  obj = property.GetValue(o, null);
                  writeOuterObject(obj, prefix + sca.NamePrefix, attr.NoRefs);
                }
                mXw.WriteEndElement();
              }
              else {
                writeXmlParam(attr.getName(property.Name, prefix), property.GetValue(o, null));
              }
            }
            else {
              // Value types and interface-typed properties land here; unlike the branches above,
              // the prefix is put in front of the name that getName returns.
              writeXmlParam(prefix + attr.getName(property.Name, prefix), property.GetValue(o, null));
            }
          }
        }
      }
    }

    public void writeOuterObject(Object o) {
      writeOuterObject(o, "");
    }

    /**
     * This method wraps an object with an
     * ObjectElement if it is anything other
     * than a primitive, a value type or a String
     */
    public void writeOuterObject(Object o, string prefix) {
      writeOuterObject(o, prefix, false);
    }

    /**
     * This method wraps an object with an
     * ObjectElement if it is anything other
     * than a primitive, a value type or a String
     */
    protected void writeOuterObject(Object o, string prefix, bool noRefs) {
      // A null value is passed on without a wrapper, so it comes out as an r element with isnull.
      if (o == null) {
        writeObject(o, prefix, noRefs);
        return;
      }

      bool wrap;
      // Primitives, structs and strings are written bare; anything else gets an o element naming
      // its runtime type, e.g. a List<string> gets type
      // System.Collections.Generic.List`1[System.String].
      wrap = (!(o.GetType().IsPrimitive || o.GetType().IsValueType || (o.GetType() == typeof(string))));
      if (wrap) {
        mXw.WriteStartElement(ObjectElementName);
        mXw.WriteAttributeString(TypeAttributeName, o.GetType().ToString());
      }

      writeObject(o, prefix, noRefs);

      if (wrap) {
        mXw.WriteEndElement();
      }
    }

    /// <summary>
    /// Writes a d element with the dictionary's full type name, then one d-entry per entry holding
    /// k and v; a null dictionary gives a d element with only isnull.
    /// </summary>
    protected void writeDictionary(IDictionary d, string prefix, bool keyIsOid, bool noRefs) {
      mXw.WriteStartElement(DictElementName);

      // type attribute
      if (d == null) {
        mXw.WriteAttributeString("isnull", "true");
        mXw.WriteEndElement();
        return;
      }
      mXw.WriteAttributeString(TypeAttributeName, d.GetType().FullName);

      foreach (DictionaryEntry entry in d) {
        mXw.WriteStartElement(DictEntryElementName);

        // write the key
        mXw.WriteStartElement(KeyElementName);
        // Marks the key as an object id with the literal true in lowercase.
        if (keyIsOid) {
          mXw.WriteAttributeString(IsOidAttributeName, true.ToString().ToLower());
        }
        // Scalar keys are written as t text through ToString; object keys go through writeObject
        // with no o wrapper, so a key type marked Ref becomes an r reference.
        if ((entry.Key.GetType().IsPrimitive || entry.Key.GetType().IsValueType || (entry.Key.GetType() == typeof(string)))) {
          writePrimitive(entry.Key.ToString());
        }
        else {
          writeObject(entry.Key, prefix, false);
        }
        mXw.WriteEndElement();

        // write the value, including its type
        mXw.WriteStartElement(ValueElementName);
        // Each value records its own full type name, because the values of one dictionary can
        // differ in runtime type.
        mXw.WriteAttributeString(TypeAttributeName, entry.Value.GetType().FullName);
        Type type;
        type = entry.Value.GetType();
        if (type.IsPrimitive || type.IsValueType || type == typeof(string)) {
          writePrimitive(entry.Value.ToString());
        } else {
          // Object values get the o wrapper and use the noRefs passed in.
          writeOuterObject(entry.Value, prefix, noRefs);
        }
        mXw.WriteEndElement();

        mXw.WriteEndElement();
      }

      mXw.WriteEndElement();
    }

    protected void writePrimitive(String val) {
      mXw.WriteElementString(PrimitiveElementName, val);
    }

    /// <summary>
    /// A non-null argument must be an ObjId, or the cast throws InvalidCastException; its Id
    /// becomes the oid attribute beside the type name.
    /// </summary>
    protected void writeIdRef(Object o) {
      mXw.WriteStartElement(RefElementName);
      if (o == null) {
        mXw.WriteAttributeString(IsNullAttributeName, "true");
      } else {
        Type type;
        type = o.GetType();
        mXw.WriteAttributeString(TypeAttributeName, type.FullName);
        ObjId oid;
        oid = (ObjId) o;
        mXw.WriteAttributeString(OidAttributeName, oid.Id.ToString());
      }
      mXw.WriteEndElement();
    }
    #endregion

    /// <summary>
    /// Returns the public instance properties that carry DMSerializationAttribute, in the order
    /// reflection yields them.
    /// </summary>
    protected PropertyInfo[] getWritableProperties(Object o) {
      ArrayList properties;
      properties = new ArrayList();
      PropertyInfo[] allProperties = o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
      foreach (PropertyInfo property in allProperties) {
        object[] attrs = property.GetCustomAttributes(typeof(DMSerializationAttribute), false);
        foreach (Object attr in attrs) {
          if (attr is DMSerializationAttribute) {
            properties.Add(property);
          }
        }
      }
      return (PropertyInfo[]) properties.ToArray(typeof(PropertyInfo));
    }


    /// <summary>
    /// Writes a results element (under the given prefix, no namespace) with the year, a support
    /// block and per-partner tax details. Each support category reports 0 and N/A when it has no
    /// payor; otherwise it reports the amount and the payer's name.
    /// </summary>
    public void WriteResults(IGdlSupportResults results, PersonalRelationship couple, string prefix) {
      XmlTextWriter xmlw;
      xmlw = mXw;
      xmlw.WriteStartElement(prefix, "results", null);
      xmlw.WriteElementString("year", System.Xml.XmlConvert.ToString(results.Year));
      xmlw.WriteStartElement("support");
      xmlw.WriteAttributeString(NameAttributeName, "Guideline Results");

      xmlw.WriteStartElement("childSupport");
      if (results.CsPayor == null) {
        xmlw.WriteElementString("val", "0");
        xmlw.WriteElementString("payer", NoPartnerString);
      } else { 
        xmlw.WriteElementString("val", System.Xml.XmlConvert.ToString(results.CsPayorResults.CSOwed));
        xmlw.WriteElementString("payer", results.CsPayor.Name);
      }
      xmlw.WriteEndElement();

      xmlw.WriteStartElement("spousalSupport");
      if (results.SsPayor == null) {
        xmlw.WriteElementString("val", System.Xml.XmlConvert.ToString(0));
        xmlw.WriteElementString("payer", NoPartnerString);
      } else { 
        xmlw.WriteElementString("val", System.Xml.XmlConvert.ToString(results.NetSpousalSupport));
        xmlw.WriteElementString("payer", results.SsPayor.Name);
      }
      xmlw.WriteEndElement();

      xmlw.WriteStartElement("addonSupport");
      if (results.AddonPayor == null) {
        xmlw.WriteElementString("val", System.Xml.XmlConvert.ToString(0));
        xmlw.WriteElementString("payer", NoPartnerString);
      } else {
        xmlw.WriteElementString("val", System.Xml.XmlConvert.ToString(results.NetAddonSupport));
        xmlw.WriteElementString("payer", results.AddonPayor.Name);
      }
      xmlw.WriteEndElement();
      xmlw.WriteEndElement();

      xmlw.WriteStartElement("calcDetails");
      int i;
      i = 0;
      // The which attribute numbers the partners 0, 1 and so on, in the order the finances
      // dictionary enumerates them; each tax package writes its own computation details into the
      // same writer.
      foreach (PartnerSupportFinances psf in results.GuidelineFinances.PartnerFinances.Values) {
        xmlw.WriteStartElement("partnerTaxDetails");
        xmlw.WriteAttributeString("which", XmlConvert.ToString(i));

        psf.TaxPackage.UsTaxPackage.getComputationDetails(xmlw);
        psf.TaxPackage.StateTaxPackage.getComputationDetails(xmlw);

        xmlw.WriteEndElement();
        i += 1;
      }
      xmlw.WriteEndElement();

      xmlw.WriteEndElement();
    }


    #region Write Simple XML Helpers
    /// <summary>
    /// Arrays go to the Array overload; anything else, null included, is converted by
    /// XmlTk.XmlConvert and written as a p element.
    /// </summary>
    protected void writeXmlParam(string name, object content) {
      if (content != null && content.GetType().IsArray) {
        writeXmlParam(name, (Array) content);
      }
      else { 
        writeXmlParam(name, west.xml.toolkit.XmlTk.XmlConvert(content));
      }
    }


    /// <summary>
    /// An empty array writes nothing at all. Otherwise, three values under name x give a parmArray
    /// with name x and count 3, holding three p elements named x with index 0, 1 and 2.
    /// </summary>
    protected void writeXmlParam(string name, Array oArray) {
      if (oArray.Length > 0) {
        mXw.WriteStartElement("parmArray");
        mXw.WriteAttributeString(NameAttributeName, name);
        mXw.WriteAttributeString("count", oArray.Length.ToString());
        for (int i = 0; i < oArray.Length; i++) {
          Object val;
          val = oArray.GetValue(i);
          mXw.WriteStartElement(PropertyElementName);
          mXw.WriteAttributeString(NameAttributeName, name);
          mXw.WriteAttributeString(IndexAttributeName, i.ToString());
          mXw.WriteString(west.xml.toolkit.XmlTk.XmlConvert(val));
          mXw.WriteEndElement();
        }
        mXw.WriteEndElement();
      }
    }

    /// <summary>
    /// Null content becomes an isnull attribute with no child; otherwise the text goes into a
    /// nested t element.
    /// </summary>
    public void writeXmlParam(string name, string content) {
      mXw.WriteStartElement(PropertyElementName);
      mXw.WriteAttributeString(NameAttributeName, name);
      if (content == null) {
        mXw.WriteAttributeString(IsNullAttributeName, "true");
      }
      else {
        writePrimitive(content);
      }          
      mXw.WriteEndElement();
    }
    #endregion

  }

}
