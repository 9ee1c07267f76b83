using System.IO;

using NUnit.Framework;
using west;
using west.support;

namespace zaldador.Tests
{
	/// <summary>
	/// A whole case made in code: two partners, two children and incomes, calculated through the
	/// case model and written to and read back from a .dm file.
	/// </summary>
	[TestFixture]
	public class CaseCalculationTest
	{
		private CaseModel makeModel()
		{
			CaseModel cm = new CaseModel();
			SupportCase sc = cm.SupportCase;
			sc.County = "Santa Clara";
			sc.P1.Wages = 120000m;
			sc.P2.Wages = 24000m;
			// The default case already holds one child in P2's custody; a second one is added.
			Child second = sc.PrimaryRelationship.AddChild();
			sc.ChildSettings[second].Custodian = sc.PrimaryRelationship.Partner2;
			foreach (Child k in sc.PrimaryRelationship.ChildArray)
				sc.ChildSettings[k].TimeWithNcp = 0.2m;
			sc.IncludeChildSupport = sc.IncludeSpousalSupport = true;
			// Assigned through the model as an opened case is, so both take the same year check.
			cm.SupportCase = sc;
			return cm;
		}

		[Test]
		public void CaseCalculatesChildAndSpousalSupport()
		{
			CaseModel cm = makeModel();
			cm.Calculate();

			Assert.AreEqual(2, cm.SupportCase.PrimaryRelationship.ActiveChildren.Count);
			Assert.Greater(cm.Results.NetChildSupport, 0m);
			Assert.AreEqual(cm.SupportCase.P1.Id, cm.Results.CsPayor.Id);
			Assert.Greater(cm.Results.NetSpousalSupport, 0m);
			Assert.AreEqual(cm.SupportCase.P1.Id, cm.Results.SsPayor.Id);
		}

		[Test]
		public void CaseRoundTripsThroughDmFile()
		{
			CaseModel cm = makeModel();
			string path = Path.Combine(Path.GetTempPath(), "roundtrip-" + System.Guid.NewGuid() + ".dm");
			try
			{
				using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
					new CaseXmlWriter(fs).WriteCase(cm.SupportCase);

				SupportCase read;
				using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
					read = new CaseReader().Read(fs);

				SupportCase sc = cm.SupportCase;
				Assert.AreEqual(sc.P1.Wages, read.P1.Wages);
				Assert.AreEqual(sc.P2.Wages, read.P2.Wages);
				Assert.AreEqual(sc.County, read.County);
				Assert.AreEqual(sc.Year, read.Year);
				Assert.AreEqual(2, read.PrimaryRelationship.Children.Count);
				foreach (Child k in read.PrimaryRelationship.ChildArray)
				{
					Assert.AreEqual(read.PrimaryRelationship.Partner2.Id, read.ChildSettings[k].Custodian.Id);
					Assert.AreEqual(0.2m, read.ChildSettings[k].TimeWithNcp);
				}

				// The read case calculates to the same support as the case it was written from.
				cm.Calculate();
				CaseModel cm2 = new CaseModel();
				cm2.SupportCase = read;
				cm2.Calculate();
				Assert.AreEqual(cm.Results.NetChildSupport, cm2.Results.NetChildSupport);
				Assert.AreEqual(cm.Results.NetSpousalSupport, cm2.Results.NetSpousalSupport);
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
