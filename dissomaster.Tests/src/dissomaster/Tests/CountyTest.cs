/*
 * Sets the global county to Alameda and initializes a main form's default case. It then expects
 * that county's effective default case to report Alameda as its spousal support method.
 */
namespace dissomaster.Tests
{
	using System.Windows.Forms;
	using NUnit.Framework;
	using west;
	using west.support;

	[TestFixture]
	public class CountyTest
	{
		[Test]
		public void TestDefaultCounty()
		{
			MainForm mainWindow = new MainForm();
			DmApp.Global.County = "Alameda";
			mainWindow.initDefaultCase();
			Assert.AreEqual("Alameda", CaseModel.EffectiveDefaultCase(DmApp.Global.County).SpousalSupportMethod);
		}
	}

}
