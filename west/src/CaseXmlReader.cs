/*
 * Restores an object graph from serialized case XML. PeopleMap maps xml ids to the partner, child,
 * relationship and schedule instances that references resolve to. RestoreProperties is a recursive
 * pull reader that keeps a stack of objects being filled, with CurObject on top. Each property
 * element is matched by name to a public property on CurObject through reflection. Primitive
 * contents are converted and set. For object, dictionary and array contents, the property's
 * existing value is pushed, filled in place by the nested read, and popped again, so nested
 * objects are updated rather than created. Every push is paired with a pop around one nested read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
using west.support;
using west.util;
using NLog;

namespace west
{
	/// <summary>
	/// Registering an id a second time replaces the earlier instance in both its typed dictionary
	/// and OidMap.
	/// </summary>
	public class PeopleMap
	{
		public Dictionary<string, Partner> AllPartners = new Dictionary<string, Partner>();
		public Dictionary<string, Child> AllChildren = new Dictionary<string, Child>();
		public Dictionary<string, PersonalRelationship> OtherRelationships = new Dictionary<string, PersonalRelationship>();
		public Dictionary<string, west.support.timeshare.TimeshareSchedule> TimeshareSchedules = new Dictionary<string, west.support.timeshare.TimeshareSchedule>();
		/// <summary>
		/// Each entry maps an id to itself, whatever the type of the object registered under it.
		/// </summary>
		public Dictionary<string, string> OidMap = new Dictionary<string, string>();
		
		public PeopleMap()
		{}

		public void AddPartner(Partner p)
		{
			OidMap[p.Id] = p.Id;
			AllPartners[p.Id] = p;
		}

		public void AddChild(Child k)
		{
			OidMap[k.Id] = k.Id;
			AllChildren[k.Id] = k;
		}

		public void AddRelationship(PersonalRelationship r)
		{
			OidMap[r.Id] = r.Id;
			OtherRelationships[r.Id] = r;
		}

		public void AddTimeshareSchedule(west.support.timeshare.TimeshareSchedule ts)
		{
			OidMap[ts.Id] = ts.Id;
			TimeshareSchedules[ts.Id] = ts;
		}
	}

	public class RestoreProperties
	{
		protected static Logger mLogger = LogManager.GetCurrentClassLogger();
		// These are for the Deserialize methods

		private XmlReader mXmlRdr;
		/// <summary>
		/// The root object passed to the constructor sits at the bottom, and the object whose
		/// properties are being read sits on top.
		/// </summary>
		private StackArray mObjects = new StackArray(5);
		private PeopleMap mPm;

		public RestoreProperties()
		{
			createXmlReader(XmlReader);
		}

		public RestoreProperties(XmlReader rdr, object obj, PeopleMap pm)
		{
			mPm = pm;
			// The root is pushed before any reading, so CurObject already names the case object
			// when Restore begins.
			mObjects.Push(obj);
			createXmlReader(rdr);
		}

		/// <summary>
		/// Wraps the given reader so that comments, processing instructions and whitespace never
		/// appear as nodes. The NodeType and Name checks in the read loops therefore only meet
		/// elements, text and end tags.
		/// </summary>
		private void createXmlReader(XmlReader rdr)
		{
			XmlReaderSettings rs = new XmlReaderSettings();
			rs.IgnoreComments = true;
			rs.IgnoreProcessingInstructions = true;
			rs.IgnoreWhitespace = true;
			mXmlRdr = XmlReader.Create(rdr, rs);
		}

		protected object CurObject
		{
			get	{ return mObjects.Peek(); }
		}

		[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
		protected object CurObjectParent
		{
			get
			{
				// Returns null when only the root, or nothing, is on the stack.
				if(mObjects.Count < 2)
				{
					return null;
				}
				return mObjects[mObjects.Count - 2];
			}
		}

		public XmlReader XmlReader
		{
			get	{ return mXmlRdr; }
		}

		/// <summary>
		/// Goes through the xml document which is in the XmlReader in this object.
		/// </summary>
		public virtual void Restore()
		{
			// Move the XmlReader to the first content node
			mXmlRdr.MoveToContent();

			// Start with the outermost object, which will be on the ObjStack
			object obj = CurObject;
			// The return value is ignored here, because the root is always filled in place.
			ReadObjectElement(ref obj);
		}

		[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
		public virtual void SetPropertyOnCurrentObject(PropertyInfo propInfo, string val)
		{
			try
			{
				object o = CurObject;

				if(propInfo != null && o != null)
				{
					setPropValue(propInfo, o, val);
				}
				else
				{
					mLogger.Error("Unknown property name {0}.", propInfo.Name);
				}
			}
			catch(Exception ex)
			{
				mLogger.Error(ex, "Exception while setting a properties value: {0}\n{1}", ex.Message, ex.StackTrace);
			}
		}

		/// <summary>
		/// Collects the type, oid and null-flag attributes, then resolves the oid in the PeopleMap
		/// dictionary that matches the type. A true null flag or any other type yields null, and an
		/// oid missing from the chosen dictionary throws KeyNotFoundException. The whole element is
		/// then skipped.
		/// </summary>
		public virtual object ReadRefElement()
		{
			object refObject = null;

			string typeAttrib = null;
			string oid = null;
			string isNullAtt = null;

			while(mXmlRdr.MoveToNextAttribute())
			{
				if(mXmlRdr.Name == CaseXmlWriter.TypeAttributeName)
				{
					typeAttrib = mXmlRdr.Value;
				}
				else if(mXmlRdr.Name == CaseXmlWriter.OidAttributeName)
				{
					oid = mXmlRdr.Value;
				}
				else if(mXmlRdr.Name == CaseXmlWriter.IsNullAttributeName)
				{
					isNullAtt = mXmlRdr.Value;
				}
			}

			// The reader has to return to the element from its attributes before Skip, otherwise
			// Skip would act on an attribute node.
			mXmlRdr.MoveToElement();

			// Split this up into constant and object
			if(isNullAtt != null && bool.Parse(isNullAtt))
			{
				refObject = null;
			}
			else if(typeAttrib == typeof(Partner).FullName)
			{
				refObject = mPm.AllPartners[oid];
			}
			else if(typeAttrib == typeof(Child).FullName)
			{
				refObject = mPm.AllChildren[oid];
			}
			else if(typeAttrib == typeof(PersonalRelationship).FullName)
			{
				refObject = mPm.OtherRelationships[oid];
			}
			else
			{
				refObject = null;
			}
			
			mXmlRdr.Skip();

			return refObject;
		}

		/// <summary>
		/// Read steps from the object element onto its first child. A ref child is resolved and
		/// handed back through refObject with a true result. Otherwise property elements are read
		/// until the next node is no longer a property element, and the object is filled in place
		/// with a false result. Callers assign refObject only when true is returned.
		/// </summary>
		public virtual bool ReadObjectElement(ref object refObject)
		{
			bool deserialized = false;
			// Read the obj element
			if(mXmlRdr.Read())
			{
				if(mXmlRdr.Name == CaseXmlWriter.RefElementName)
				{
					refObject = ReadRefElement();
					deserialized = true;
				}
				else
				{
					do
					{
						if(XmlReader.AttributeCount > 0)
						{
							XmlReader.GetAttribute(0);
						}

						// ReadPropertyElement leaves the reader just past the property's end tag,
						// which is what the loop condition inspects.
						ReadPropertyElement();
					}
					while(mXmlRdr.NodeType == XmlNodeType.Element && mXmlRdr.Name == CaseXmlWriter.PropertyElementName);
				}
			}

			mXmlRdr.ReadEndElement();

			return deserialized;
		}

		/// <summary>
		/// Collects the name, index, null-flag and type attributes, then looks up a public property
		/// of that name on CurObject's type. An unknown property makes the whole element be skipped
		/// and logged. An empty property element sets null only when the null flag is true, and
		/// otherwise leaves the current value untouched.
		/// </summary>
		public virtual void ReadPropertyElement()
		{
			string propName = null;
			string indexString = null;
			string typeAttrib = null;
			string isNullAtt = null;

			while(mXmlRdr.MoveToNextAttribute())
			{
				if(mXmlRdr.Name == CaseXmlWriter.NameAttributeName)
				{
					propName = mXmlRdr.Value;
				}

				if(mXmlRdr.Name == CaseXmlWriter.IndexAttributeName)
				{
					indexString = mXmlRdr.Value;
				}

				if(mXmlRdr.Name == CaseXmlWriter.IsNullAttributeName)
				{
					isNullAtt = mXmlRdr.Value;
				}

				if(mXmlRdr.Name == CaseXmlWriter.TypeAttributeName)
				{
					typeAttrib = mXmlRdr.Value;
				}
			}

			mXmlRdr.MoveToElement();
			PropertyInfo pi = CurObject.GetType().GetProperty(propName);

			if(CurObject == null || pi == null)
			{
				mXmlRdr.Skip();
				mLogger.Error($"Could not get property named {propName} from CurObject {CurObject.GetType().Name}.");
				return;
			}

			// With the null flag true, an empty property element sets the property to null;
			// without the flag the property is left unchanged.
			if(mXmlRdr.IsEmptyElement)
			{
				if(isNullAtt != null && bool.Parse(isNullAtt))
				{
					SetPropertyOnCurrentObject(pi, null);
				}
				mXmlRdr.Skip();
				return;
			}

			XmlNodeType type;

			// no children (except for whitespace)
			mXmlRdr.ReadStartElement(CaseXmlWriter.PropertyElementName);

			// The single child element is empty here, and it is handled by the same null-flag
			// rule.
			if(mXmlRdr.IsEmptyElement)
			{
				if(isNullAtt != null && bool.Parse(isNullAtt))
				{
					SetPropertyOnCurrentObject(pi, null);
				}
				mXmlRdr.Skip();
			}
			else
			{
				type = mXmlRdr.NodeType;
				if(type == XmlNodeType.Element)
				{
					if(mXmlRdr.Name == CaseXmlWriter.PrimitiveElementName)
					{
						// Read a primitive value, and convert it
						string val = mXmlRdr.ReadElementContentAsString();
						// The text is converted to the property's type in setPropValue.
						SetPropertyOnCurrentObject(pi, val);
					}
					else
					{
						// Read an object value
						// Save current object
						object curObj = CurObject;
						// The existing value is pushed so that nested properties are written into
						// the instance already held by the property. The setter runs only when a
						// reference was resolved.
						object val = pi.GetValue(CurObject, null);
						mObjects.Push(val);

						if(mXmlRdr.Name == CaseXmlWriter.ObjectElementName)
						{
							if(ReadObjectElement(ref val))
							{
								// ReadObjectElement will update val in case its a struct
								pi.SetValue(curObj, val, null);
							}
						}
						else if(mXmlRdr.Name == CaseXmlWriter.DictElementName)
						{
							// The dictionary and array readers treat CurObject, which is now the
							// property's value, as the collection to fill.
							ReadDictionaryElement(pi);
						}
						else if(mXmlRdr.Name == CaseXmlWriter.ArrayElementName)
						{
							ReadArrayElement(pi);
						}
						// Popping makes the owning object CurObject again before its next property
						// is read.
						mObjects.Pop();
					}
				}
			}

			mXmlRdr.ReadEndElement();
		}

		/// <summary>
		/// CurObject has to be the list itself. Each item is stored back at its index attribute,
		/// and items without an index are not stored.
		/// </summary>
		public void ReadArrayElement(PropertyInfo propInfo)
		{
			if(propInfo != null)
			{
				// This should either be an array or a collection
				// It should not break on dictionaries
				// It could read other sets
				IList array = CurObject as IList;

				if(!mXmlRdr.IsEmptyElement)
				{
					if(mXmlRdr.ReadToDescendant(CaseXmlWriter.ArrayItemElementName))
					{
						do
						{
							int index;
							object val = ReadArrayItemElement(out index);

							if(index >= 0)
							{
								array[index] = val;
							}
						}
						while(mXmlRdr.NodeType == XmlNodeType.Element);
					}

					mXmlRdr.ReadEndElement();
				}
			}
		}

		/// <summary>
		/// When the index is not below Count, exactly one new QualifiedBusinessIncomeDeduction is
		/// appended, whatever the list's item type. With Count 3, index 3 grows the list to 4 and
		/// fills item 3, while index 5 would still be out of range.
		/// </summary>
		public object ReadArrayItemElement(out int index)
		{
			object refObject = null;
			string indexStr = mXmlRdr["index"];
			if(indexStr != null)
			{
				index = int.Parse(indexStr);

				// In case we have more items than the array has space for
				if(index >= (CurObject as IList).Count)
				{
					(CurObject as IList).Add(new west.tax.QualifiedBusinessIncomeDeduction());
				}

				// Make sure this object is in the correct array.
				refObject = (CurObject as IList)[index];

				// The reader moves to the item's object element and pushes the existing item, so
				// its properties are read into that same instance. The caller then writes it back
				// at the index.
				mXmlRdr.ReadToDescendant(CaseXmlWriter.ObjectElementName);
				mObjects.Push(refObject);
				ReadObjectElement(ref refObject);
				mObjects.Pop();

				mXmlRdr.ReadEndElement();
			}
			else
			{
				index = -1;
				mLogger.Error("Cannot get 'index' attribute from <a-item> element.");
			}
			return refObject;
		}

		/// <summary>
		/// CurObject has to be the dictionary. For each entry the key is read and converted before
		/// its value is read into the dictionary.
		/// </summary>
		public void ReadDictionaryElement(PropertyInfo propInfo)
		{
			if(propInfo != null)
			{
				// This checks whether the dict is assigned to a property
				IDictionary dict = CurObject as IDictionary;

				if(!mXmlRdr.IsEmptyElement)
				{
					// first entry has to be read this way.
					if(mXmlRdr.ReadToDescendant(CaseXmlWriter.DictEntryElementName))
					{
						do
						{
							object key = null;
							bool keyIsOid = false;
							// Should move to Key elem
							if(mXmlRdr.ReadToDescendant(CaseXmlWriter.KeyElementName))
							{
								key = ReadKeyElement(out keyIsOid);
							}

							try
							{
								if(keyIsOid)
								{
									// Keys marked as oids are stored as their ToString text.
									key = key.ToString();
								}
								else if(dict.GetType().IsGenericType)
								{
									// Other keys are converted to the dictionary's key type, so
									// the text "3" becomes the int 3 for a dictionary keyed by
									// int. If conversion fails, the error is logged and the key
									// read from the xml is used unchanged.
									key = Convert.ChangeType(key, dict.GetType().GetGenericArguments()[0]);
								}

								object v = dict[key];
							}
							catch(Exception ex)
							{
								mLogger.Error(ex, "Exception while reading a dictionary element: {0}, {1}", ex.Message, ex.StackTrace);
							}

							ReadValueElement(dict, key);
						}
						while(mXmlRdr.ReadToNextSibling(CaseXmlWriter.DictEntryElementName));
					}

					mXmlRdr.ReadEndElement();
				}


			}

		}

		[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
		public void ReadValueElement(System.Collections.IDictionary d, object k)
		{
			mXmlRdr.ReadStartElement();

			if(mXmlRdr.Name == CaseXmlWriter.PrimitiveElementName)
			{
				try
				{
					// Its a value, read it.
					string s = mXmlRdr.ReadElementContentAsString();
					Type t = d.GetType().GetGenericArguments()[1];
					d[k] = Convert.ChangeType(s, t);
				}
				catch(Exception ex)
				{
					mLogger.Error(ex, "Exception while reading a dictionary value: {0}, {1}", ex.Message, ex.StackTrace);
				}
			}
			else
			{
				object dicval = d[k];

				// then its an object
				mObjects.Push(dicval);
				ReadObjectElement(ref dicval);

				// Update this in case its a value type
				d[k] = dicval;
				mObjects.Pop();
			}

			mXmlRdr.ReadEndElement();
		}

		/// <summary>
		/// keyIsOid is true only when the oid flag attribute parses as true. A primitive key is
		/// returned as its text, a ref key as the resolved object, and any other key as null.
		/// </summary>
		public object ReadKeyElement(out bool keyIsOid)
		{
			keyIsOid = false;
			if(mXmlRdr.MoveToAttribute(CaseXmlWriter.IsOidAttributeName))
			{
				keyIsOid = bool.Parse(mXmlRdr.Value);
			}
			mXmlRdr.MoveToElement();

			mXmlRdr.ReadStartElement(CaseXmlWriter.KeyElementName);

			object val = null;

			if(mXmlRdr.Name == CaseXmlWriter.PrimitiveElementName)
			{
				val = mXmlRdr.ReadElementString();
			}
			else if(mXmlRdr.Name == CaseXmlWriter.RefElementName)
			{
				val = ReadRefElement();
			}

			mXmlRdr.ReadEndElement();
			return val;
		}

		/// <summary>
		/// A null string sets the property to null. Otherwise the text is converted with
		/// XmlTk.XmlConvert to the property's declared type.
		/// </summary>
		public void setPropValue(PropertyInfo propInfo, object obj, string valStr)
		{
			object v = null;
			if(valStr != null)
			{
				v = xml.toolkit.XmlTk.XmlConvert(valStr, propInfo.PropertyType);
			}
			propInfo.SetValue(obj, v, null);
		}
	}
}
