/*
 * Checks support calculations for regressions by comparing freshly computed results against stored
 * reference JSON. A one-time setup runs one sample case through the case model for each year in
 * the reference file and writes the output to a current-build folder. Three parameterised tests
 * then load the same year and section from both files and diff them. Setup must finish before any
 * test runs, because every test reads the file it writes.
 */
using Newtonsoft.Json.Linq;
using NUnit.Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using west.support;
using west.util;

namespace AutomationTest
{
	[TestFixture]
	public class DissomasterTest
	{
		/// <summary>
		/// BaseDirectory is the test assembly's output folder; the reference paths below climb two
		/// levels from it to reach the source tree.
		/// </summary>
		private static readonly string RunningPath = AppDomain.CurrentDomain.BaseDirectory;

		/// <summary>
		/// The current build's artifacts are written here by the test run, beside the tests.
		/// </summary>
		private static readonly string CurrentBuildDirectory = Path.Combine(RunningPath, "testArtifacts", "currentBuild");

		/// <summary>
		/// The years the previous build's reference holds (2023 to 2028), so each case file yields
		/// one test case per year and section, whatever today's date.
		/// </summary>
		private static List<int> years = JObject.Parse(File.ReadAllText(Path.Combine(RunningPath, "..", "..", "src", "Automation", "testArtifacts", "previousBuild", "AlamedaTwoIncomes.json")))["Data"]
			.Select(e => e.Value<int>("year")).ToList();

		/// <summary>
		/// Computes the sample case AlamedaTwoIncomes (Alameda; the payor earns 10,000 a month, the
		/// custodian of the one child, born 13 December 2016, 4,000) for each test year through the
		/// case model, and writes the results JSON the program gives its results and cash-flow panes
		/// (as getResultsAsJson makes it), per year, as the current build's file.
		/// </summary>
		[OneTimeSetUp]
		public void WriteCurrentBuild()
		{
			CaseModel cm = new CaseModel();
			// The lines below index ChildArray[0], so they rely on the default case having at
			// least one child.
			cm.SetDefaultCase("Alameda");
			SupportCase sc = cm.SupportCase;
			// Wages are annual: 120000 / 12 = 10,000 and 48000 / 12 = 4,000 a month.
			sc.P1.Wages = 120000m;
			sc.P2.Wages = 48000m;
			sc.PrimaryRelationship.ChildArray[0].DateOfBirth = new DateTime(2016, 12, 13);
			var data = new JArray();
			foreach(int year in years)
			{
				// The same case object is reused, so only the year changes between iterations and
				// each Calculate sees otherwise identical inputs.
				sc.Year = year;
				cm.Calculate();
				// Rounding and the display period shape every number written, so changing either
				// changes every comparison; the guideline and optimized sections both come from
				// this one JSON.
				var json = JObject.Parse(new SupportResultsToolkit { Round = true, TimePeriod = sc.DisplayPeriod }.toJson(sc, cm.Results, cm.OptimizedResults));
				// The year is stored as a string, matching the string comparison the tests use.
				data.Add(new JObject {
					["year"] = $"{year}",
					["resultsTab"] = new JObject { ["guideline"] = json["guideline"]["guideline"]["results"], ["proposed"] = json["optimized"]["guideline"]["results"] },
					["cashflowGuidelinesTab"] = json["guideline"]["guideline"]["finances"],
					["cashflowProposedTab"] = json["optimized"]["guideline"]["finances"] });
			}
			// CreateDirectory does nothing if the folder exists, and WriteAllText replaces any
			// earlier file, so each run's output overwrites the last.
			Directory.CreateDirectory(CurrentBuildDirectory);
			File.WriteAllText(Path.Combine(CurrentBuildDirectory, "AlamedaTwoIncomes.json"), new JObject { ["Data"] = data }.ToString(Newtonsoft.Json.Formatting.None));
		}

		[TestCaseSource("PrepareTestCasesForCashflowGuidelines")]
		[Test]
		public void CashflowGuidelines(string jsonFile, string year)
		{
			var ArtifactDirectory = Path.Combine(Path.GetFullPath(Path.Combine(RunningPath, "..", "..")), "src", "Automation", "testArtifacts");
			string jsonCurrentBuild = File.ReadAllText(Path.Combine(CurrentBuildDirectory, jsonFile));
			string jsonPreviousBuild = File.ReadAllText(Path.Combine(ArtifactDirectory, "previousBuild", jsonFile));
			// Years are matched as text, so a numeric year in the reference file is read back as a
			// string for the comparison.
			var currentBuild = JObject.Parse(jsonCurrentBuild)["Data"].FirstOrDefault(e => e.Value<string>("year") == year)["cashflowGuidelinesTab"];
			var previousBuild = JObject.Parse(jsonPreviousBuild)["Data"].FirstOrDefault(e => e.Value<string>("year") == year)["cashflowGuidelinesTab"];
			// JsonDiffPatch returns null when the two tokens are equal, so any non-null diff fails
			// the assertion and its text lists the changed fields.
			var result = new JsonDiffPatchDotNet.JsonDiffPatch().Diff(previousBuild, currentBuild);
			Assert.IsNull(result, $"Error in Case Data {jsonFile} in the year {year}\n Check the differences below\n {result?.ToString() ?? string.Empty}");
		}

		/// <summary>
		/// Same comparison as CashflowGuidelines, applied to the proposed cash-flow section.
		/// </summary>
		[TestCaseSource("PrepareTestCasesForCashflowProposed")]
		[Test]
		public void CashflowProposed(string jsonFile, string year)
		{
			var ArtifactDirectory = Path.Combine(Path.GetFullPath(Path.Combine(RunningPath, "..", "..")), "src", "Automation", "testArtifacts");
			string jsonCurrentBuild = File.ReadAllText(Path.Combine(CurrentBuildDirectory, jsonFile));
			string jsonPreviousBuild = File.ReadAllText(Path.Combine(ArtifactDirectory, "previousBuild", jsonFile));
			var currentBuild = JObject.Parse(jsonCurrentBuild)["Data"].FirstOrDefault(e => e.Value<string>("year") == year)["cashflowProposedTab"];
			var previousBuild = JObject.Parse(jsonPreviousBuild)["Data"].FirstOrDefault(e => e.Value<string>("year") == year)["cashflowProposedTab"];
			var result = new JsonDiffPatchDotNet.JsonDiffPatch().Diff(previousBuild, currentBuild);
			Assert.IsNull(result, $"Error in Case Data {jsonFile} in the year {year}\n Check the differences below\n {result?.ToString() ?? string.Empty}");
		}

		/// <summary>
		/// Compares the results section, which holds guideline and proposed results together.
		/// </summary>
		[TestCaseSource("PrepareTestCasesForResultsTab")]
		[Test]
		public void ResultsTab(string jsonFile, string year)
		{
			var ArtifactDirectory = Path.Combine(Path.GetFullPath(Path.Combine(RunningPath, "..", "..")), "src", "Automation", "testArtifacts");
			string jsonCurrentBuild = File.ReadAllText(Path.Combine(CurrentBuildDirectory, jsonFile));
			string jsonPreviousBuild = File.ReadAllText(Path.Combine(ArtifactDirectory, "previousBuild", jsonFile));
			var currentBuild = JObject.Parse(jsonCurrentBuild)["Data"].FirstOrDefault(e => e.Value<string>("year") == year)["resultsTab"];
			var previousBuild = JObject.Parse(jsonPreviousBuild)["Data"].FirstOrDefault(e => e.Value<string>("year") == year)["resultsTab"];
			var result = new JsonDiffPatchDotNet.JsonDiffPatch().Diff(previousBuild, currentBuild);
			Assert.IsNull(result, $"Error in Case Data {jsonFile} in the year {year}\n Check the differences below\n {result?.ToString() ?? string.Empty}");

		}


		/// <summary>
		/// Runs lazily when NUnit builds its cases, so it can only read the reference folder. Each
		/// file yields one case per year; two files and six years would give twelve cases per
		/// section.
		/// </summary>
		private static IEnumerable TestCases(string testCaseName)
		{
			var ArtifactDirectory = Path.Combine(Path.GetFullPath(Path.Combine(RunningPath, "..", "..")), "src", "Automation", "testArtifacts", "previousBuild");


			// Only files in previousBuild are enumerated; WriteCurrentBuild must write a file of
			// the same name for the comparison to read.
			foreach(var file in Directory.EnumerateFiles(ArtifactDirectory))
			{

				var fileName = Path.GetFileName(file);
				foreach(int year in years)
				{
					// For example: "Results Test case ran for file AlamedaTwoIncomes for the year
					// 2024".
					yield return new TestCaseData(fileName, $"{year}").SetName($"{testCaseName} Test case ran for file {Path.GetFileNameWithoutExtension(file)} for the year {year}");
				}

			}

		}

		/// <summary>
		/// The TestCaseSource attributes refer to these methods by string, so renaming one means
		/// changing its attribute too.
		/// </summary>
		public static IEnumerable PrepareTestCasesForCashflowGuidelines()
		{
			return TestCases("Cashflow Guidelines");
		}

		public static IEnumerable PrepareTestCasesForCashflowProposed()
		{
			return TestCases("Cashflow Proposed");
		}

		public static IEnumerable PrepareTestCasesForResultsTab()
		{
			return TestCases("Results");
		}
	}
}
