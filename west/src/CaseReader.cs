/*
 * Builds a SupportCase from case XML in stages. The document is first validated against an
 * embedded schema. Then every partner, child, other relationship and timeshare schedule is
 * registered in a PeopleMap under its xml id. The primary and other relationships are built from
 * references into that map, and the whole case element is then handed to RestoreProperties, which
 * fills in the remaining properties and resolves references through the same map. Order matters
 * because references are found by dictionary lookup, so each object must be registered before
 * anything points at it. Any failure is logged and rethrown wrapped, and no partly built case is
 * returned.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;

using System.Xml.Schema;
using west.tax;
using west.support;
using west.support.timeshare;

using west.util;

using NLog;

namespace west
{
	/// <summary>
	/// Summary description for CaseReader.
	/// </summary>
	public class CaseReader
	{
		private static Logger mLog = LogManager.GetCurrentClassLogger();

		private XmlDocument mDom;

		public CaseReader()
		{
			mDom = new XmlDocument();
			// With no resolver, external DTDs and entities named in the input are not fetched
			// while the document loads.
			mDom.XmlResolver = null;
		}

		/// <summary>
		/// The stream is rewound before loading, so it must be seekable, and a caller who has
		/// already read from it still gets the whole document.
		/// </summary>
		public SupportCase Read(Stream xmlData)
		{
			SupportCase c = null;

			try
			{
				PeopleMap pm = new PeopleMap(); // partner id maps from xml id to partner instance.
				Stream s = GetType().Assembly.GetManifestResourceStream("west.d2.xsd");
				xmlData.Seek(0, SeekOrigin.Begin);
				XmlSchema xsd = XmlSchema.Read(s, onXmlValidationEvent);
				// The schema is added to the document's schema set before Load so that Validate
				// can check against it.
				mDom.Schemas.Add(xsd);

				mDom.Load(xmlData);
				// Because a handler is passed, schema problems go to onXmlValidationEvent, which
				// only logs them, so an invalid document still goes on to be read.
				mDom.Validate(onXmlValidationEvent);

				// If there is no support-case element, caseElem is null and the next SelectNodes
				// throws, which ends up in the wrapping catch below.
				XmlElement caseElem = mDom.DocumentElement.SelectSingleNode("support-case") as XmlElement;													   
	
				// First pass: only an empty Partner carrying the dictionary key as its Id is
				// created here. Later lookups by oid return these same instances, so every
				// reference to a partner resolves to one shared object.
				foreach(XmlElement pElem in caseElem.SelectNodes("p[@name='AllPartners']/d/d-entry"))
				{
					XmlElement k = pElem.SelectSingleNode("k/t") as XmlElement;
					XmlElement v = pElem.SelectSingleNode("v/o") as XmlElement;
				
					string pid = k.InnerText;
				
					Partner p = new Partner();
					p.Id = pid;
					// A repeated key replaces the earlier entry in the map, so the last partner
					// listed with a given id wins.
					pm.AddPartner(p);
				}

				foreach(XmlElement cElem in caseElem.SelectNodes("p[@name='AllChildren']/d/d-entry"))
				{
					XmlElement k = cElem.SelectSingleNode("k/t") as XmlElement;
					XmlElement v = cElem.SelectSingleNode("v/o") as XmlElement;
				
					string kid = k.InnerText;
				
					Child c2 = new Child();
					c2.Id = kid;
					pm.AddChild(c2);
				}
				
				XmlElement personalRelationshipElem = caseElem.SelectSingleNode("p[@name='PrimaryRelationship']/o") as XmlElement;
				// The primary relationship needs the partner and child shells registered above,
				// because its references are looked up in pm.
				PersonalRelationship r = CreatePersonalRelatioship(personalRelationshipElem, pm);

				// Change from the old style where we just had a PersonalRelationship to the current style with a SupportCase.
				c = new SupportCase(r);
				c.ClearOtherRelationships();
								
				// Read the other relationships
				foreach(XmlElement elem in caseElem.SelectNodes("p[@name='OtherRelationships']/d/d-entry"))
				{
					XmlElement k = elem.SelectSingleNode("k/t") as XmlElement;
					XmlElement v = elem.SelectSingleNode("v/o") as XmlElement;
					
					string relID = k.InnerText;
				
					PersonalRelationship r2 = CreatePersonalRelatioship(v, pm);
					// The dictionary key becomes the relationship's Id, and that is the id other
					// references use to find it.
					r2.Id = relID;
				
					c.AddRelationship(r2);
					// Registering the relationship in pm as well lets ReadRefElement resolve
					// references of type PersonalRelationship through pm.OtherRelationships.
					pm.AddRelationship(r2);
				}
						
				// The case's schedule collection is emptied, then each schedule is stored under
				// its xml key both in pm and in the case, as one shared instance.
				c.TimeshareSchedules.Clear();
				foreach(XmlElement elem in caseElem.SelectNodes("p[@name='TimeshareSchedules']/d/d-entry"))
				{
					XmlElement k = elem.SelectSingleNode("k/t") as XmlElement;
					XmlElement v = elem.SelectSingleNode("v/o") as XmlElement;

					string ttId = k.InnerText;
	
					TimeshareSchedule ts = new TimeshareSchedule();
					ts.Id = ttId;
					pm.AddTimeshareSchedule(ts);
					c.TimeshareSchedules[ts.Id] = ts;
	
	
					// Each DailyTime entry gives a DateTime key and an integer value stored as
					// decimal. An entry that fails to parse or lacks an element is silently
					// dropped, so a value of "2.5" fails int.Parse and that day is left out.
					foreach(XmlElement elem2 in elem.SelectNodes(".//p[@name='DailyTime']/d/d-entry"))
					{
						XmlElement kk = elem2.SelectSingleNode("k/t") as XmlElement;
						XmlElement vv = elem2.SelectSingleNode("v/t") as XmlElement;

						try
						{
							DateTime dt = DateTime.Parse(kk.InnerText);
							ts.DailyTime[dt] = (decimal) int.Parse(vv.InnerText);
						}
						catch(Exception )
						{
						}

					}
				}
	
				// Fixup the managers attached to the PersonalRelationship.  This is an issue with the old migration code.
				string[] pids = new string[2]{r.Partner1.Id, r.Partner2.Id};
				
				// Add is called once per a-item listed under the manager's Properties, each time
				// with both partner ids. With 3 items in the xml, Add runs 3 times. This gives the
				// later restore existing entries to fill, since list items are filled in place by
				// index.
				XmlNodeList nodeList = caseElem.SelectNodes("p[@name='PrimaryRelationship']/o/p[@name='OtherTaxableIncomeManager']/o/p[@name='Properties']/a/a-item");
				int count = nodeList.Count;
				for(int i=0;i<count;i++)
				{
					r.OtherTaxableIncomeManager.Add(pids);
				}
				XmlNodeList nodeList2 = caseElem.SelectNodes("p[@name='PrimaryRelationship']/o/p[@name='NonTaxableIncomeManager']/o/p[@name='Properties']/a/a-item");
				int count2 = nodeList2.Count;
				for(int i=0;i<count2;i++)
				{
					// Does the same for the non-taxable manager, using the count of its own a-item
					// list.
					r.NonTaxableIncomeManager.Add(pids);
				}					
		
				// Read the rest
				XmlReader rr = new XmlNodeReader(caseElem);
				// The restore walks the entire case element with c as the root object. It uses the
				// same map, so references resolve to the instances created above.
				RestoreProperties res = new RestoreProperties(rr, c, pm);
				res.Restore();
			}
			catch(Exception ex)
			{
				mLog.Error(ex, "Error while reading case XML data: {0}\n{1}\n", ex.Message, ex.StackTrace);
				// The original exception is kept as InnerException, so callers can still see the
				// underlying cause.
				throw new Exception("Error while reading case XML data", ex);
			}
			return c;
		}

		/// <summary>
		/// Serves as the handler both for reading the schema and for validating the document.
		/// Errors and warnings are both logged at Error level, and nothing is thrown, so validation
		/// never stops reading.
		/// </summary>
		public void onXmlValidationEvent(object sender, ValidationEventArgs e)
		{
			string msg = string.Format("({0}, {1}), {2}\n{3}", e.Exception.LineNumber, e.Exception.LinePosition, e.Message, e.Exception.StackTrace);

			switch(e.Severity)
			{
				case XmlSeverityType.Error:
					mLog.Error("Error while reading case XML data: {0}\n", msg);
					break;
				case XmlSeverityType.Warning:
					mLog.Error("Warning while reading case XML data: {0}\n", msg);
					break;
			}
		}

		
		/// <summary>
		/// Each partner reference is placed by its index attribute into a two-slot array, so an
		/// index other than 0 or 1 throws, and a slot with no entry reaches the constructor as
		/// null. An oid that is not in pm throws KeyNotFoundException.
		/// </summary>
		private PersonalRelationship CreatePersonalRelatioship(XmlElement personalRelationshipElem, PeopleMap pm)
		{
			Partner[] partners = new Partner[2];
			
			foreach(XmlElement partnerElem in personalRelationshipElem.SelectNodes("p[@name='Partners']/a/a-item"))
			{
				int index = XmlConvert.ToInt32(partnerElem.GetAttribute("index"));
				string oid = (partnerElem.SelectSingleNode("o/r") as XmlElement).GetAttribute(CaseXmlWriter.OidAttributeName);
				Partner p2 = pm.AllPartners[oid];
				partners[index] = p2;
			}
	
			PersonalRelationship r = new PersonalRelationship(partners[0], partners[1]);

			// The descendant path picks up every Child reference at any depth under Children,
			// whatever collection element wraps it.
			foreach(XmlElement kidElem in personalRelationshipElem.SelectNodes("p[@name='Children']//r[@type='west.Child']"))
			{
				string oid = kidElem.GetAttribute(CaseXmlWriter.OidAttributeName);
				r.AddChild(pm.AllChildren[oid]);
			}
	
			foreach(XmlElement kidElem in personalRelationshipElem.SelectNodes("p[@name='StepChildren']//r[@type='west.Child']"))
			{
				string oid = kidElem.GetAttribute(CaseXmlWriter.OidAttributeName);
				r.AddStepChild(pm.AllChildren[oid]);
			}
		
	
			return r;
		}
	}
}
