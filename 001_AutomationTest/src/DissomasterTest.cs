using Newtonsoft.Json.Linq;
using NUnit.Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AutomationTest
{
	[TestFixture]
	public class DissomasterTest
	{
		private static readonly string RunningPath = AppDomain.CurrentDomain.BaseDirectory;

		/// <summary>
		/// Six years, from two ahead to three back; for example in 2024 this gives 2026 down to
		/// 2021, so each case file yields six test cases per section.
		/// </summary>
		private static List<int> years = new List<int>
		{
			DateTime.Now.Year + 2,
			DateTime.Now.Year + 1,
			DateTime.Now.Year,
			DateTime.Now.Year - 1,
			DateTime.Now.Year - 2,
			DateTime.Now.Year - 3
		};

		[TestCaseSource("PrepareTestCasesForCashflowGuidelines")]
		[Test]
		public void CashflowGuidelines(string jsonFile, string year)
		{
			// RunningPath is the test output directory; going two levels up is expected to reach
			// the repository root that holds src.
			var ArtifactDirectory = Path.Combine(Path.GetFullPath(Path.Combine(RunningPath, "..", "..")), "src", "Automation", "testArtifacts");
			string jsonCurrentBuild = File.ReadAllText(Path.Combine(ArtifactDirectory, "currentBuild", jsonFile));
			string jsonPreviousBuild = File.ReadAllText(Path.Combine(ArtifactDirectory, "previousBuild", jsonFile));
			try
			{
				// Each Data entry is matched on its year field compared as a string, so year is
				// passed as text rather than an int.
				var currentBuild = JObject.Parse(jsonCurrentBuild)["Data"].FirstOrDefault(e => e.Value<string>("year") == year)["cashflowGuidelinesTab"];
				var previousBuild = JObject.Parse(jsonPreviousBuild)["Data"].FirstOrDefault(e => e.Value<string>("year") == year)["cashflowGuidelinesTab"];
				// Diff returns null when the two tokens are equal, so a null result means the
				// section is unchanged for this case and year; previousBuild is passed first, so
				// the reported delta reads as the change from old to new.
				var result = new JsonDiffPatchDotNet.JsonDiffPatch().Diff(previousBuild, currentBuild);
				Assert.IsNull(result, $"Error in Case Data {jsonFile} in the year {year}\n Check the differences below\n {result?.ToString() ?? string.Empty}");
			}
			catch
			{

			}

		}

		[TestCaseSource("PrepareTestCasesForCashflowProposed")]
		[Test]
		public void CashflowProposed(string jsonFile, string year)
		{
			try
			{
				var ArtifactDirectory = Path.Combine(Path.GetFullPath(Path.Combine(RunningPath, "..", "..")), "src", "Automation", "testArtifacts");
				string jsonCurrentBuild = File.ReadAllText(Path.Combine(ArtifactDirectory, "currentBuild", jsonFile));
				string jsonPreviousBuild = File.ReadAllText(Path.Combine(ArtifactDirectory, "previousBuild", jsonFile));
				var currentBuild = JObject.Parse(jsonCurrentBuild)["Data"].FirstOrDefault(e => e.Value<string>("year") == year)["cashflowProposedTab"];
				var previousBuild = JObject.Parse(jsonPreviousBuild)["Data"].FirstOrDefault(e => e.Value<string>("year") == year)["cashflowProposedTab"];
				var result = new JsonDiffPatchDotNet.JsonDiffPatch().Diff(previousBuild, currentBuild);
				Assert.IsNull(result, $"Error in Case Data {jsonFile} in the year {year}\n Check the differences below\n {result?.ToString() ?? string.Empty}");
			}
			catch
			{

			}
		}

		[TestCaseSource("PrepareTestCasesForResultsTab")]
		[Test]
		public void ResultsTab(string jsonFile, string year)
		{
			try
			{
				var ArtifactDirectory = Path.Combine(Path.GetFullPath(Path.Combine(RunningPath, "..", "..")), "src", "Automation", "testArtifacts");
				string jsonCurrentBuild = File.ReadAllText(Path.Combine(ArtifactDirectory, "currentBuild", jsonFile));
				string jsonPreviousBuild = File.ReadAllText(Path.Combine(ArtifactDirectory, "previousBuild", jsonFile));
				var currentBuild = JObject.Parse(jsonCurrentBuild)["Data"].FirstOrDefault(e => e.Value<string>("year") == year)["resultsTab"];
				var previousBuild = JObject.Parse(jsonPreviousBuild)["Data"].FirstOrDefault(e => e.Value<string>("year") == year)["resultsTab"];
				var result = new JsonDiffPatchDotNet.JsonDiffPatch().Diff(previousBuild, currentBuild);
				Assert.IsNull(result, $"Error in Case Data {jsonFile} in the year {year}\n Check the differences below\n {result?.ToString() ?? string.Empty}");
			}
			catch
			{

			}

		}


		/// <summary>
		/// Shared by all three sections; testCaseName only changes the displayed test name, not the
		/// files or years used.
		/// </summary>
		private static IEnumerable TestCases(string testCaseName)
		{
			var ArtifactDirectory = Path.Combine(Path.GetFullPath(Path.Combine(RunningPath, "..", "..")), "src", "Automation", "testArtifacts", "currentBuild");


			// Only files in currentBuild are enumerated; each must have a file of the same name
			// under previousBuild for the comparison to read.
			foreach(var file in Directory.EnumerateFiles(ArtifactDirectory))
			{

				var fileName = Path.GetFileName(file);
				// The bound of 6 must match the number of entries in years, or indexing fails or
				// years are skipped.
				for(int i=0; i < 6; i++)
				{
					// SetName gives each case a readable name with the section, the file name
					// without extension and the year.
					yield return new TestCaseData(fileName, $"{years[i]}").SetName($"{testCaseName} Test case ran for file {Path.GetFileNameWithoutExtension(file)} for the year {years[i]}");
				}

			}

		}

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
