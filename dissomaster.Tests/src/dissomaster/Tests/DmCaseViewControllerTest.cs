/*
 * Drives DmCaseViewController and MainForm through real WinForms controls. SetUp builds a fresh
 * 2021 SupportCase, tab page, case view and main form for each test and wires them into one
 * controller. Tests cover construction, the display and normalize conversions, and flag toggles.
 * Others locate files next to the test assembly, check the elective PTE payment cap by period and
 * year, and check that a QBI entry lowers federal tax. The rest cover menu commands that toggle a
 * global setting and close case tabs.
 */
using System;
using NUnit.Framework;
using west.support;
using west.util;
using west;
using System.Windows.Forms;
using Math = System.Math;
namespace dissomaster.Tests
{
	/// <summary>
	/// WinForms controls expect a single-threaded apartment, so every test here runs on an STA
	/// thread.
	/// </summary>
	[TestFixture, Apartment(System.Threading.ApartmentState.STA)]
	public class DmCaseViewControllerTest
	{

		SupportCase supportCase;
		TabPage caseTab;
		CaseView2 caseView;
		UserPreferences userPrefs;
		MainForm mainForm;
		DmCaseViewController dmCaseViewController;

		/// <summary>
		/// Runs before every test, so each test gets its own MainForm and controller; userPrefs
		/// comes from the shared DmApp.Global rather than being created anew.
		/// </summary>
		[SetUp]
		public void CreateDependents()
		{
			supportCase = new SupportCase(2021);
			caseTab = new TabPage();
			mainForm = new MainForm();
			mainForm.updateLicenseStatusBar();
			userPrefs = DmApp.Global.UserPrefs;
			Xceed.Grid.Licenser.LicenseKey = "YOUR-XCEED-GRID-LICENSE-KEY";
			
			caseView = new CaseView2();
			dmCaseViewController = new DmCaseViewController(supportCase, caseTab, caseView, userPrefs, mainForm);
		}

		[Test]
		public void InitiatedDmCaseViewControllerIsNotNullTest() {
			Assert.IsNotNull(dmCaseViewController);
		}

		[Test]
		public void InitiateDmCaseViewControllerWithoutSupportCaseTest() {
			dmCaseViewController = new DmCaseViewController(caseTab, caseView, userPrefs, mainForm);
			Assert.IsNotNull(dmCaseViewController);
		}

		[Test]
		public void DmControllerBaseAccessibleMethodsTest() {

			// 700 / 12 = 58.33, rounded to 58, is what display must return for both the double and
			// decimal overloads; normalize must go the other way, 700 * 12 = 8,400.
			decimal val = 700;
			decimal expectedResult = Math.Round(val / 12);
			decimal expectedNormalized= val * 12;

			Assert.AreEqual(expectedResult, dmCaseViewController.display((double)val));
			Assert.AreEqual(expectedResult, dmCaseViewController.display(val));
			Assert.AreEqual(expectedNormalized, dmCaseViewController.normalize(val));
		}

		[Test]
		public void CalculateDoesNotReturnNullValueTest() {
			Assert.IsNotNull(dmCaseViewController.calculate());
		}

		[Test]
		public void AsynchronousCalculationsOperationsTest() {
			
			// Passes when Disable followed by Enable leaves the flag where a fresh controller
			// starts; the state in between is not checked.
			bool originalValue = dmCaseViewController.AsynchronousCalculations;
			dmCaseViewController.DisableAsynchronousCalculations();
			dmCaseViewController.EnableAsynchronousCalculations();
			bool newValue = dmCaseViewController.AsynchronousCalculations;

			Assert.AreEqual(originalValue, newValue);
		}

		[Test]
		public void ChangeEventsOperationsTest() {
			// Same pattern for suspending and resuming change events: only the start and end
			// values are compared.
			bool originalValue = dmCaseViewController.ChangeEventsSuspended;
			dmCaseViewController.SuspendChangeEvents();
			dmCaseViewController.ResumeChangeEvents();
			bool newValue =  dmCaseViewController.ChangeEventsSuspended;

			Assert.AreEqual(originalValue, newValue);
		}

		/// <summary>
		/// CodeBase is a file URI with escaped characters. UriBuilder.Path yields its path, and
		/// UnescapeDataString turns sequences such as %20 back into spaces. GetDirectoryName then
		/// drops the assembly's file name, leaving the folder that holds the test DLL.
		/// </summary>
		private static string AssemblyDirectory
		{
			get {
				UriBuilder uri = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
				return System.IO.Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));
			}
		} 


		[Test]
		public void GetFileAndZipTest() {

			// ExpandEnvironmentVariables leaves a path without %NAME% tokens unchanged; for the
			// test output folder both out values must be non-empty.
			string directory = Environment.ExpandEnvironmentVariables(AssemblyDirectory);
			string file, zip;

			mainForm.GetFileAndZip(directory, out file, out zip);
			NUnit.Framework.Assert.IsNotEmpty(zip);
			NUnit.Framework.Assert.IsNotEmpty(file);
		}

		[Test]
		public void GetFileAndZipExceptionTest() {

			// For the AppData folder only non-null results are required, so empty strings for file
			// and zip still pass.
			string directory = Environment.ExpandEnvironmentVariables("%AppData%");
			string file, zip;

			mainForm.GetFileAndZip(directory, out file, out zip);
			NUnit.Framework.Assert.IsNotNull(zip);
			NUnit.Framework.Assert.IsNotNull(file);
		}


		[Test]
		public void BusinessEnteredOnQbiPageLowersFederalTaxTest() {
			// A 2023 case without support in which the first party earns 96,000 a year (taxable income 82,150),
			// shown on a form with its QBI page selected.
			var sc = new SupportCase(2023);
			sc.P1.Wages = 96000m;
			sc.IncludeSpousalSupport = sc.IncludeChildSupport = false;
			var view = new CaseView2();
			var controller = new DmCaseViewController(sc, caseTab, view, userPrefs, mainForm);
			// The tax is read straight after the edits below, so calculations are taken off the
			// asynchronous path.
			controller.DisableAsynchronousCalculations();
			var form = new Form();
			form.Controls.Add(view);
			// The form is shown and the QBI tab selected so the add-business button is visible;
			// Button.PerformClick does nothing for a control that cannot be selected.
			form.Show();
			view.TabsInput.SelectedTab = (TabPage)view.qbidView1.Parent;
			// The lambda reads the results anew on each call, giving one value before the edits
			// and one after.
			Func<decimal> fedTax = () => controller.Model.Results.Finances.P1Finances.TaxPackage.UsTaxPackage.IncomeTaxDue;
			decimal before = fedTax();

			view.qbidView1.BtnAddBusiness[0].PerformClick();
			((CheckBox)view.qbidView1.Controls.Find("IsServiceBusiness", true)[0]).Checked = false;
			((Xceed.Editors.WinNumericTextBox)view.qbidView1.Controls.Find("QualifiedBusinessIncome", true)[0]).Value = 80000m;

			// The deduction is 20% of 80,000 = 16,000, taken off taxable income in the 22% bracket.
			Assert.AreEqual(before - 3520m, fedTax());
			form.Close();
		}

		[Test]
		public void PartnerCompositePTETaxTest() {

			SupportCaseComposite supportCaseComposite = dmCaseViewController.CaseComposite;
			// 8,000,000 is above the cap. The value read back, 416,666, is 5,000,000 / 12 with the
			// fraction dropped, so under the composite's starting target period the cap shows per
			// month.
			supportCaseComposite.p1.ElectivePtePayment = 8000000;
			NUnit.Framework.Assert.AreEqual(416666, supportCaseComposite.p1.ElectivePtePayment, string.Format("PTE tax adjustment for 2021 should not exceed 5000000, current val {0}", supportCaseComposite.p1.ElectivePtePayment));

			// Once the period is yearly, the same input is clamped to exactly 5,000,000, and
			// 2,100,000, being under the cap, is kept.
			supportCaseComposite.TargetPeriod = TimePeriod.Yearly;
			supportCaseComposite.p1.ElectivePtePayment = 8000000;
			NUnit.Framework.Assert.AreEqual(5000000, supportCaseComposite.p1.ElectivePtePayment, string.Format("PTE tax adjustment for 2021 should not exceed 5000000, current val {0}", supportCaseComposite.p1.ElectivePtePayment));

			supportCaseComposite.p1.ElectivePtePayment = 2100000;
			NUnit.Framework.Assert.AreEqual(2100000, supportCaseComposite.p1.ElectivePtePayment);

			// For 2022 the test expects no cap: 8,000,000 is stored unchanged.
			supportCaseComposite.Year = 2022;
			supportCaseComposite.p1.ElectivePtePayment = 8000000;
			NUnit.Framework.Assert.AreEqual(8000000, supportCaseComposite.p1.ElectivePtePayment);
		}

		[Test]
		public void CashFlowTabsToggleWithTwoCasesTest() {
			// The controller of SetUp and that of the new case both attach a handler to the one
			// menu item; one click flips the setting once.
			mainForm.NewCase();
			bool before = DmApp.Global.PartnerTabsMode;
			mainForm.MnuToggleCashFlowHeader.PerformClick();
			Assert.AreNotEqual(before, DmApp.Global.PartnerTabsMode);
			// PartnerTabsMode lives on DmApp.Global and outlives this test, so the original value
			// is put back.
			DmApp.Global.PartnerTabsMode = before;
		}

		[Test]
		public void FileCloseClosesOnlyTheSelectedCaseTest() {
			mainForm.NewCase();
			mainForm.NewCase();
			mainForm.NewCase();
			DmCaseViewController first = mainForm.Controllers[0];
			mainForm.MainTabControl.SelectedTab = first.CaseTab;
			mainForm.MnuFileClose.PerformClick();
			// Three new cases with one closed leave two, so the controller built in SetUp is not
			// among mainForm.Controllers.
			Assert.AreEqual(2, mainForm.Controllers.Count);
			CollectionAssert.DoesNotContain(mainForm.Controllers, first);
			// The rightmost, then the only case.
			DmCaseViewController left = mainForm.Controllers[0];
			mainForm.MainTabControl.SelectedTab = mainForm.Controllers[1].CaseTab;
			mainForm.MnuFileClose.PerformClick();
			// After the rightmost tab closes, the remaining case becomes the active controller,
			// and the next close empties the list.
			Assert.AreSame(left, mainForm.ActiveController);
			mainForm.MnuFileClose.PerformClick();
			Assert.AreEqual(0, mainForm.Controllers.Count);
		}
	}
}
