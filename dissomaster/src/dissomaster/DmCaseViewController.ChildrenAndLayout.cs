/*
 * Keeps the case view in step with the case data: it maintains the children tree and the editor
 * for the selected child, sizes the columns and heights of grid controls, fills the parties tab,
 * switches tactic detail panels and computes tax-setting flags. updateKidsList reads the children
 * from CaseComposite and reconciles the tree by reusing nodes rather than recreating them. It
 * restores the previous selection by child Id and then hands the selected child to
 * populateSelectedKidFields. That method loads the child into the editor controls and stores the
 * child in each control's Tag. The group and placeholder node fields are created on the first
 * rebuild and shared by every later rebuild and by the selection handlers. Loading controls is
 * wrapped in SuspendChangeEvents and ResumeChangeEvents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using west.forms;
using west.support;
using west.util;
using west.support.state.ca;
using west;
using west.tax;
using west.tax.state;
using west.tax.us;
using west.support.timeshare;
using Newtonsoft.Json;
using Xceed.Grid;
using Xceed.Utils.Collections;

namespace dissomaster
{
	public partial class DmCaseViewController : DmControllerBase
	{
		#region kids

		/// <summary>
		/// Rebuilds the children tree in place while keeping the user's selection. On the first
		/// call, when the tree has no nodes, it creates five group nodes, each with a gray
		/// placeholder child. Later calls only resize and relabel the nodes above those
		/// placeholders. The group node fields must therefore exist before any reconciliation
		/// method below runs.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private void updateKidsList()
		{
			var kids = CaseComposite.Children.Values;
			var tree = mCaseView.TreKidsList;
			// The selection is captured before any node is relabeled. Reused nodes get new tags
			// below, so the node that was selected may end up holding a different child.
			var selectedKid = FetchSelectedKid(tree);

			var nodes = tree.Nodes;
			if (nodes.Count == 0)
			{
				var default_kid_color = Color.Gray;
				var default_kid = "[click to add child]";
				mInKids = nodes.Add("This Relationship");
				mInKidAdd = mInKids.Nodes.Add(default_kid);
				mInKidAdd.ForeColor = default_kid_color;
				mInKids.Expand();
				mP1HsKids = nodes.Add(String.Format("{0} Hardship Children", CaseComposite.p1.NameOrRole));
				mP1HsKidAdd = mP1HsKids.Nodes.Add(default_kid);
				mP1HsKidAdd.ForeColor = default_kid_color;
				mP1HsKids.Expand();
				mP2HsKids = nodes.Add(String.Format("{0} Hardship Children", CaseComposite.p2.NameOrRole));
				mP2HsKidAdd = mP2HsKids.Nodes.Add(default_kid);
				mP2HsKidAdd.ForeColor = default_kid_color;
				mP2HsKids.Expand();
				mP1StepKids = nodes.Add(String.Format("{0} Step Children", CaseComposite.p1.NameOrRole));
				mP1StepKidAdd = mP1StepKids.Nodes.Add(default_kid);
				mP1StepKidAdd.ForeColor = default_kid_color;
				mP1StepKids.Expand();
				mP2StepKids = nodes.Add(String.Format("{0} Step Children", CaseComposite.p2.NameOrRole));
				mP2StepKidAdd = mP2StepKids.Nodes.Add(default_kid);
				mP2StepKidAdd.ForeColor = default_kid_color;
				mP2StepKids.Expand();
			}
		
			// Resizing must come first, because FetchSelectedChildNode indexes mInKids.Nodes by
			// position and relies on there being exactly one node per child plus the trailing
			// placeholder.
			mInKidsListSetter(kids);
			tree =FetchSelectedChildNode(kids,selectedKid,tree);
		
			// Hardship and step groups are reconciled the same way for each partner. Whichever
			// group holds the child with the saved Id ends up with its node selected.
			updateKidsNodes(CaseComposite.p1, mP1HsKids, selectedKid);
			updateKidsNodes(CaseComposite.p2, mP2HsKids, selectedKid);
			updateStepKidsNodes(CaseComposite.p1, mP1StepKids, selectedKid);
			updateStepKidsNodes(CaseComposite.p2, mP2StepKids, selectedKid);

			populateSelectedTreeKidField(tree);

		}

		/// <summary>
		/// Pushes the selected child into the editor. When the selected node carries no child, it
		/// walks the top-level nodes whose Tag is a child and selects each in turn, leaving the
		/// last one selected. Only if the tree still has no selection is the editor hidden, by
		/// passing null.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private void populateSelectedTreeKidField(TreeView tree) {
			if (tree.SelectedNode != null && tree.SelectedNode.Tag is ChildComposite) {
				populateSelectedKidFields(tree.SelectedNode.Tag as ChildComposite);
			}
			else
			{
				foreach(var node in tree.Nodes.Cast<TreeNode>().Where(t => t.Tag is ChildComposite)){
					tree.SelectedNode = node;
				}
				if(tree.SelectedNode == null){
					populateSelectedKidFields(null); }
			}
		}


		/// <summary>
		/// Tags and labels the nodes under the relationship group in the order the dictionary
		/// enumerates its children. It reselects the node whose child has the same Id as the one
		/// captured before the rebuild, so the match holds even when the instance differs. Example:
		/// with children A and B, the nodes [temp, temp, placeholder] become [A, B, placeholder].
		/// </summary>
		[ExcludeFromCodeCoverage]
		private TreeView FetchSelectedChildNode(Dictionary<string,west.util.ChildComposite>.ValueCollection kids, ChildComposite selectedKid, TreeView tree) {
			int i = 0;
			foreach (var kid in kids)
			{
				TreeNode node = mInKids.Nodes[i];
				node.Tag = kid;
				node.Text = kid.Name;
				if (selectedKid!=null && kid.Id == selectedKid.Id)
				{
					tree.SelectedNode = node;
				}
				i++;
			}
			return tree;
		}

		/// <summary>
		/// Makes the relationship group hold one node per child plus the placeholder, inserting or
		/// removing only at index 0 so the placeholder stays last. Example: 3 children and only the
		/// placeholder adds three temp nodes, for 4 in all. With 0 children and 3 nodes, two are
		/// removed, leaving the placeholder alone. The temp text is overwritten in
		/// FetchSelectedChildNode.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private void mInKidsListSetter(Dictionary<string, west.util.ChildComposite>.ValueCollection kids) {
			while (kids.Count > mInKids.Nodes.Count-1)
			{
				mInKids.Nodes.Insert(0, "temp");
			}
			while (mInKids.Nodes.Count-1 > kids.Count)
			{
				mInKids.Nodes.RemoveAt(0);
			}
		}

		/// <summary>
		/// Returns the child tagged on the selected node. It returns null when nothing is selected
		/// or when the selected node has no child tag, such as a group heading.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private ChildComposite FetchSelectedKid(TreeView tree) {
			var node = tree.SelectedNode;
			ChildComposite selectedKid = null;
			//Fetch selected kid so that it can have it tree node selected again after being rebuilt.
			if (node != null && node.Tag != null && node.Tag is west.util.ChildComposite)
			{
				selectedKid = node.Tag as west.util.ChildComposite;
			}
			return selectedKid;
		}

		/// <summary>
		/// Applies the relationship-group reconciliation to one partner's hardship children. It
		/// also rewrites the group heading, so a changed partner name or role shows up. Selection
		/// is set directly on TreKidsList.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private void updateKidsNodes(west.util.PartnerComposite p, TreeNode pNode, west.util.ChildComposite selectedKid)
		{
			pNode.Text = String.Format("{0} Hardship Children", p.NameOrRole);
			var hsKids = p.HardshipChildren;
			while (hsKids.Count > pNode.Nodes.Count - 1)
			{
				// Insert temporary nodes as placeholders to be populated shortly.
				pNode.Nodes.Insert(0, "temp");
			}
			while (pNode.Nodes.Count - 1 > hsKids.Count)
			{
				pNode.Nodes.RemoveAt(0);
			}
			int i = 0;
			foreach (var kid in hsKids)
			{
				var node = pNode.Nodes[i];
				node.Tag = kid;
				node.Text = kid.Name;
				if (selectedKid!=null && kid.Id == selectedKid.Id)
				{
					mCaseView.TreKidsList.SelectedNode = node;
				}
				i++;
			}
			pNode.Expand();
		}

		/// <summary>
		/// Step-children counterpart of updateKidsNodes. The node count under the group is made one
		/// more than the partner's step children, with the placeholder kept last. Each node is then
		/// tagged and labeled, and the group is expanded.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private void updateStepKidsNodes(PartnerComposite partner, TreeNode pNode, ChildComposite selectedKid)
		{
			var stepKids = partner.StepChildren;

			while (stepKids.Count > pNode.Nodes.Count - 1)
			{
				// Insert temporary nodes as placeholders to be populated shortly.
				pNode.Nodes.Insert(0, "temp");
			}
			while (pNode.Nodes.Count - 1 > stepKids.Count)
			{
				pNode.Nodes.RemoveAt(0);
			}
			int i = 0;
			foreach (var kid in stepKids)
			{
				TreeNode node = pNode.Nodes[i];
				node.Tag = kid;
				node.Text = kid.Name;
				if (selectedKid!=null && kid.Id == selectedKid.Id)
				{
					mCaseView.TreKidsList.SelectedNode = node;
				}
				i++;
			}
			pNode.Expand();
		}

		/// <summary>
		/// A node without a child tag, such as a group heading, passes null and so hides the
		/// editor.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private void TreKidsList_AfterSelect(object sender, TreeViewEventArgs e)
		{
			populateSelectedKidFields(e.Node.Tag as ChildComposite);
		}

		/// <summary>
		/// Cancels selection of the five placeholder nodes, so none of them becomes the selected
		/// node or reaches populateSelectedKidFields.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private void TreKidsList_BeforeSelect(object sender, TreeViewCancelEventArgs e){
			if(e.Node == mInKidAdd || e.Node == mP1HsKidAdd || e.Node == mP2HsKidAdd || e.Node == mP1StepKidAdd || e.Node == mP2StepKidAdd) {
				e.Cancel = true;
			}
		}
		/// <summary>
		/// Loads one child into the editor controls, or hides the editor when kid is null. Every
		/// assignment happens between SuspendChangeEvents and ResumeChangeEvents. Each control's
		/// Tag is set to the child, tying that control to this child.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private void populateSelectedKidFields(ChildComposite kid)
		{
			SuspendChangeEvents();
			if (kid != null)
			{
				// Show Selected Kid tab
				mCaseView.TlpKidSettings.Visible = true;
				mCaseView.LblNoChildSelected.Visible = false;

				mCaseView.TxtKidName.Text = kid.Name;
				mCaseView.TxtKidName.Tag = kid;

				mCaseView.DtpKidDob.Value = kid.RawDateOfBirth;
				mCaseView.DtpKidDob.Tag = kid;

				mCaseView.LblKidAge.Text = string.Format("{0} years old", kid.Age);

				// TimeShare Settings

				mCaseView.CmbTsSchedules.Items.Clear();
				// Index 0 is a fixed entry, so a child without a schedule leaves it selected.
				// Schedules follow in the order the case dictionary returns them.
				mCaseView.CmbTsSchedules.Items.Add("<No schedule created yet>");
				mCaseView.CmbTsSchedules.SelectedIndex = 0;
				foreach (var timeshareSchedule in CaseComposite.TimeshareSchedules.Values)
				{
					mCaseView.CmbTsSchedules.Items.Add(timeshareSchedule);
				}
				if (kid.TimeshareSchedule != null)
				{
					mCaseView.CmbTsSchedules.SelectedItem = kid.TimeshareSchedule;
				}
				mCaseView.CmbTsSchedules.Tag = kid;
				// The value is shown as is with a literal percent sign, so 33.333 displays as
				// (33.33%) and 5 as (5%).
				mCaseView.LblTsSchedNcpTime.Text = string.Format("({0:#0.##}%)", kid.TimeWithNcp);

				// Child calculation mode: fixed percentage / household percentage
				
				NcpModeKidsConfiguration(kid);
				mCaseView.RadTsFixedPct.Tag = kid;
				mCaseView.RadTsSchedule.Tag = kid;
				mCaseView.RadTsSantaClaraOption.Tag = kid;

				// Santa clara option
				mCaseView.LnkSelectScOption.Tag = kid;
				// Here the % format specifier multiplies by 100, so a Santa Clara timeshare of
				// 0.25 reads as 25%. This differs from the literal sign used for TimeWithNcp
				// above.
				mCaseView.LnkSelectScOption.Text = string.Format("Santa Clara Option {0} ({1:#0.##%})", kid.NcpSantaClaraOption, Timeshare.GetSantaClaraTimeshare(kid.NcpSantaClaraOption));

				mCaseView.NumKidTsPct.Value = kid.TimeWithNcp;
				mCaseView.NumKidTsPct.Tag = kid;

				// Rounded to two places for the numeric control, so 3.456 days shows as 3.46.
				mCaseView.NumTsUnits.Value = System.Math.Round(kid.DaysPerCurrentTimeUnit,2);
				mCaseView.NumTsUnits.Tag = kid;

				// FindStringExact returns -1 when the unit string matches no item, which leaves
				// the combo with no selection.
				mCaseView.CmbNcpTimeUnit.SelectedIndex = mCaseView.CmbNcpTimeUnit.FindStringExact(kid.NcpPeriodUnitStr);
				mCaseView.CmbNcpTimeUnit.Tag = kid;

				// Credits
				mCaseView.CmbKidCtc.SelectedIndex = convertCreditQualModeToIndex(kid.EnableChildTaxCredit);
				mCaseView.CmbKidCtc.Tag = kid;

				mCaseView.CmbKidCcc.SelectedIndex = convertCreditQualModeToIndex(kid.EnableChildCareCredit);
				mCaseView.CmbKidCcc.Tag = kid;

				mCaseView.CmbKidEic.SelectedIndex = convertCreditQualModeToIndex(kid.EnableEarnedIncomeCredit);
				mCaseView.CmbKidEic.Tag = kid;

				// 8332 Release Logic
				mCaseView.LnkReleaseDependent.Text = kid.User8332Release ? "Yes" : "No";
				mCaseView.LnkReleaseDependent.Tag = kid;

				//Different options after this point are based on if built for Hardship kid, guideline, or step child. Different Panel configuration visibility.
				SelectedChildUIConfiguration(kid);

				mCaseView.BtnRemoveChild.Text = string.Format("Remove {0}", kid.Name);
				mCaseView.BtnRemoveChild.Tag = kid;
			}
			else
			{
				// Hide Selected Kid tab
				mCaseView.TlpKidSettings.Visible = false;
				mCaseView.LblNoChildSelected.Visible = true;
			}
			ResumeChangeEvents();
		}


		/// <summary>
		/// Shows the controls for the child's category. The checks run guideline, then hardship,
		/// then step, and the first match wins. A child matching none leaves the panels as they
		/// were for the previously shown child.
		/// </summary>
		[ExcludeFromCodeCoverage]
		public void SelectedChildUIConfiguration(ChildComposite kid) {
			if (CaseComposite.IsGuidelineChild(kid))
			{
				//Guideline options
				mCaseView.GrpGdlCustodianSettings.Visible = true;
				mCaseView.GrpGdlHsCustodianSettings.Visible = false;
				mCaseView.LblReleaseDependentExemptions.Visible = true;
				mCaseView.LnkReleaseDependent.Visible = true;
				// A custodian that is neither partner maps to -1, which clears the combo
				// selection.
				mCaseView.CmbKidCustodian.SelectedIndex = convertParentToIndex(kid.RawCustodian);
				mCaseView.CmbKidCustodian.Tag = kid;
				mCaseView.LblReleaseDependentExemptions.Text = "Release dependent exemption (IRS Form 8332) for guideline to second parent when exemptions are being automatically calculated by DissoMaster.";
			}
			else if (CaseComposite.IsHardshipChild(kid))
			{
				// Hardship options
				mCaseView.HardshipGroupBox.Text = "Hardship Custodial Settings";
				mCaseView.GrpGdlCustodianSettings.Visible = false;
				mCaseView.GrpGdlHsCustodianSettings.Visible = true;

				mCaseView.ChkHsKidDependentExemption.Checked = kid.HardshipExemption;
				mCaseView.ChkHsKidDependentExemption.Tag = kid;
				mCaseView.LblReleaseDependentExemptions.Visible = true;
				mCaseView.LnkReleaseDependent.Visible = true;

				mCaseView.LblHardshipFactor.Visible = true;
				mCaseView.NumHsKidFactor.Visible = true;
				mCaseView.StepChildDisclaimerGroup.Visible = false;
				// The factor is not rewritten while its text box has focus, so a refresh during
				// editing keeps the value the user is typing.
				if (!mCaseView.NumHsKidFactor.TextBoxArea.Focused)
				{
					mCaseView.NumHsKidFactor.Value = (decimal)kid.HsValue;
				}
				mCaseView.NumHsKidFactor.Tag = kid;
				mCaseView.NumHsKidChildCare.Value = kid.HsChildCareExpenses;
				mCaseView.NumHsKidChildCare.Tag = kid;
				// The child care period label shows the case's target period name in lower case.
				mCaseView.LblKidCcPeriod.Text = CaseComposite.TargetPeriod.ToString().ToLower();
				mCaseView.LblReleaseDependentExemptions.Text = "Release dependent exemption (IRS Form 8332) for guideline when exemptions are being automatically calculated by DissoMaster.";
			}
			else if (CaseComposite.IsStepChild(kid))
			{
				// Stepchild options
				mCaseView.HardshipGroupBox.Text = "Stepchild Settings";
				mCaseView.GrpGdlCustodianSettings.Visible = false;
				mCaseView.GrpGdlHsCustodianSettings.Visible = true;

				mCaseView.ChkHsKidDependentExemption.Checked = kid.HardshipExemption;
				mCaseView.ChkHsKidDependentExemption.Tag = kid;

				mCaseView.NumHsKidChildCare.Value = kid.HsChildCareExpenses;
				mCaseView.NumHsKidChildCare.Tag = kid;

				mCaseView.STepChildTaxInformation.Visible = true;
				mCaseView.StepChildDisclaimerGroup.Visible = true;
				mCaseView.LblReleaseDependentExemptions.Visible = false;
				mCaseView.LnkReleaseDependent.Visible = false;
				mCaseView.LblHardshipFactor.Visible = false;
				mCaseView.NumHsKidFactor.Visible = false;
			}
		}

		/// <summary>
		/// Switches the time-share area to match the child's mode. User shows the fixed percentage
		/// panel, and SantaClaraOption shows only the option link. Every other mode falls through
		/// to the schedule panel.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private void NcpModeKidsConfiguration(ChildComposite kid) {
			if (kid.TimeWithNcpMode == TimeWithNcpMode.User)
			{
				mCaseView.RadTsFixedPct.Checked = true;
				mCaseView.FlpTsFixed.Visible = true;
				mCaseView.FlpTsSched.Visible = false;
				mCaseView.LnkSelectScOption.Visible = false;
			}
			else if (kid.TimeWithNcpMode == TimeWithNcpMode.SantaClaraOption)
			{
				mCaseView.RadTsSantaClaraOption.Checked = true;
				mCaseView.FlpTsFixed.Visible = false;
				mCaseView.FlpTsSched.Visible = false;
				mCaseView.LnkSelectScOption.Visible = true;
			}
			else
			{
				mCaseView.RadTsSchedule.Checked = true;
				mCaseView.FlpTsFixed.Visible = false;
				mCaseView.FlpTsSched.Visible = true;
				mCaseView.LnkSelectScOption.Visible = false;
			}
		}

		/// <summary>
		/// Maps a custodian combo index back to a partner: 0 gives p1 and 1 gives p2. Any other
		/// index, including -1, gives null.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private PartnerComposite convertIndexToParent(int i)
		{
			if (i == 0)
			{
				return CaseComposite.p1;
			}
			else if (i == 1)
			{
				return CaseComposite.p2;
			}
			return null;
		}

		/// <summary>
		/// Compares by Id, so the partner passed in need not be the same instance as p1 or p2. p
		/// itself must not be null, since its Id is read first.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private int convertParentToIndex(Partner p)
		{
			if (p.Id == CaseComposite.p1.Id)
			{
				return 0;
			}
			else if (p.Id == CaseComposite.p2.Id)
			{
				return 1;
			}
			return -1; // No custodian
		}


		/// <summary>
		/// The combo order is Qualify at 0, Auto at 1 and Exclude at 2. Any mode other than Qualify
		/// or Exclude lands on 1.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private int convertCreditQualModeToIndex(CreditQualificationMode cqm)
		{
			if (cqm == CreditQualificationMode.Qualify)
			{
				return 0;
			}
			else if (cqm == CreditQualificationMode.Exclude)
			{
				return 2;
			}
			return 1; // Noncustodial - decide via tiebreaker
		}

		/// <summary>
		/// Inverse of convertCreditQualModeToIndex. Any index other than 0 or 2, including -1 for
		/// no selection, becomes Auto. A mode that maps to 1 therefore comes back as Auto.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private CreditQualificationMode convertIndexToCreditQualMode(int index)
		{
			if (index == 0)
			{
				return CreditQualificationMode.Qualify;
			}
			else if (index == 2)
			{
				return CreditQualificationMode.Exclude;
			}
			return CreditQualificationMode.Auto; // Decide via tiebreaker
		}
		#endregion

		#region Grids

		/// <summary>
		/// Aligns the p1 and p2 columns across every tax settings grid. The first pass records, per
		/// field name, the widest fitted width found in any non-empty grid. The second pass resizes
		/// each grid using those widths as minimums. Example: if p1 fits at 80 in one grid and 95
		/// in another, both get at least 95.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private void ResizeTaxSettingsGridColumns()
		{
			var sharedColWidths = new Dictionary<string, int>();
			foreach (var tsg in TaxSettingsGridControls)
			{
				if (tsg.Columns.Count > 0) // Prevent out-of-range exception when GridControl is empty
				{
					foreach (var sharedFieldName in new string[] { "p1", "p2" })
					{
						var w = tsg.Columns[sharedFieldName].GetFittedWidth();
						if (sharedColWidths.ContainsKey(sharedFieldName))
						{
							sharedColWidths[sharedFieldName] = System.Math.Max(sharedColWidths[sharedFieldName], w);
						}
						else
						{
							sharedColWidths[sharedFieldName] = w;
						}
					}
				}
			}
			foreach (var tsg in TaxSettingsGridControls)
			{
				if (tsg.Columns.Count > 0) // Prevent out-of-range exception when GridControl is empty
				{
					ResizeTaxSettingsGridColumns(tsg, sharedColWidths);
				}
			}
		}

		/// <summary>
		/// Fits every visible column except the first visible one, which then receives the display
		/// width left after the other columns and group side margins. Example: width 500, p1 95, p2
		/// 90 and one group margin of 15 leave 300. If the remainder is zero or less, that column
		/// keeps its old width. The client height is then set to the visible rows' total.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private Dictionary<string, int> ResizeTaxSettingsGridColumns(GridControl g, Dictionary<string, int> pMinPartnerColWidths)
		{
			Dictionary<string, int> pColWidths = new Dictionary<string, int>();

			if (g.Columns.DisplayableColumnCount > 0)
			{
				var totalColWidth = g.DisplayRectangle.Width;
				int i = 0;
				Column descrCol = g.Columns.GetColumnAtVisibleIndex(i);
				totalColWidth = GetAdjustedWidth(g, descrCol, pMinPartnerColWidths, totalColWidth, out pColWidths);

				foreach (Group group in g.GroupTemplates) { totalColWidth -= group.SideMargin.Width; }

				if (totalColWidth > 0)
				{
					descrCol.Width = totalColWidth;
				}
			}

			g.ClientSize = new Size(g.ClientSize.Width, getTotalRowHeight(g));
			return pColWidths;
		}

		/// <summary>
		/// Sets each visible column other than descrCol to its fitted width, raised to the minimum
		/// for its field name when one is given. The width is recorded in pColWidths and subtracted
		/// from totalWidth, and the returned value is what remains for descrCol. A null minimum
		/// dictionary means plain fitted widths.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private int GetAdjustedWidth(GridControl g, Column descrCol, Dictionary<string, int> pMinPartnerColWidths,
									int totalWidth, out Dictionary<string, int> pColWidths)
		{
			pColWidths = new Dictionary<string, int>();

			foreach (Column c in g.Columns)
			{
				if (c.Visible && c != descrCol)
				{
					var w = c.GetFittedWidth();
					if (pMinPartnerColWidths != null && pMinPartnerColWidths.ContainsKey(c.FieldName))
					{
						w = System.Math.Max(pMinPartnerColWidths[c.FieldName], w);
					}
					c.Width = pColWidths[c.FieldName] = w;
					totalWidth -= w;
				}
			}

			return totalWidth;
		}

		/// <summary>
		/// Uses the same fill rule as the tax settings grids, without shared minimums. Other
		/// visible columns take their fitted width, and the first visible column gets the
		/// remainder. The grid is then made as tall as its visible rows and redrawn.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private void ResizeCaseSettingsGrid(GridControl g)
		{
			if (g.Columns.DisplayableColumnCount > 0)
			{
				var totalColWidth = g.DisplayRectangle.Width;
				int i = 0;
				Column descrCol = g.Columns.GetColumnAtVisibleIndex(i);
				g.Columns[1].Width = g.Columns[1].GetFittedWidth();
				foreach (Column c in g.Columns)
				{
					if (c.Visible && c != descrCol)
					{
						c.Width = c.GetFittedWidth();
						totalColWidth -= c.Width;
					}
				}
				foreach (Group group in g.GroupTemplates) { totalColWidth -= group.SideMargin.Width; }

				if (totalColWidth > 0)
				{
					descrCol.Width = totalColWidth;
				}
			}

			g.ClientSize = new Size(g.ClientSize.Width, getTotalRowHeight(g));
			g.Refresh();
		}

		/// <summary>
		/// Adds the heights of the visible fixed header, data and fixed footer rows. Hidden rows
		/// count as zero, and a grid with no rows gives 0. Callers use the result as the grid's
		/// client height.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private int getTotalRowHeight(GridControl g)
		{
			int totalRowHeight = 0;
			foreach (Row r in g.FixedHeaderRows)
			{
				if (r.Visible) { totalRowHeight += r.Height; }
			}
			foreach (Row r in g.DataRows)
			{
				if (r.Visible) { totalRowHeight += r.Height; }
			}
			foreach (Row r in g.FixedFooterRows)
			{
				if (r.Visible) { totalRowHeight += r.Height; }
			}

			return totalRowHeight;
		}

		[ExcludeFromCodeCoverage]
		private void ResizeCaseDataGridColumns(GridControl dataGrid)
		{
			ResizeDataGrid(dataGrid);
		}

		/// <summary>
		/// Here the filler column is the third visible column (visible index 2), so the first two
		/// visible columns are fitted like the rest.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private void ResizeDataGrid(GridControl c)
		{
			if (c.Columns.DisplayableColumnCount > 0)
			{
				var totalColWidth = c.DisplayRectangle.Width;
				int i = 2;
				Column descrCol = c.Columns.GetColumnAtVisibleIndex(i);

				foreach (Column col in c.Columns)
				{
					if (col.Visible && col != descrCol)
					{
						col.Width = col.GetFittedWidth();
						totalColWidth -= col.Width;
					}
				}
				foreach (Group group in c.GroupTemplates) { totalColWidth -= group.SideMargin.Width; }

				if (totalColWidth > 0)
				{
					descrCol.Width = totalColWidth;
				}
			}
		}

		/// <summary>
		/// Keeps column 0 as it is and splits the remaining width, after group side margins, evenly
		/// between columns 1 and 2. Example: width 600, a margin of 20 and column 0 at 200 leave
		/// 380, and (380 - 4) / 2 gives 188 each. Integer division drops an odd pixel, and columns
		/// past index 2 are not touched.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private void ResizeResultsGridColumns(GridControl grid)
		{
			if (grid.Columns.DisplayableColumnCount > 0)
			{
				var totalColWidth = grid.DisplayRectangle.Width;

				foreach (Group g in grid.GroupTemplates) { totalColWidth -= g.SideMargin.Width; }
				totalColWidth -= grid.Columns[0].Width;

				for (int i = 1; i <= 2; ++i)
				{
					grid.Columns[i].Width = (totalColWidth - 4) / 2;
				}
				// Subtract 4 from (half) total width to include grid borders, and divide by 2 for use with each partner
			}
		}

		#endregion

		#region Case Data Properties and Formatting

		/// <summary>
		/// Copies attorney, court and partner data from CaseComposite into the parties tab, with
		/// change events suspended and the parties layout paused.
		/// </summary>
		[ExcludeFromCodeCoverage]
		protected void updatePartiesData()
		{
			SuspendChangeEvents();

			try
			{
				var c = CaseComposite;
				mCaseView.TlpParties.SuspendLayout();

				var a = c.Attorney;
				// The enum's integer value is used directly as the combo index, so the item order
				// of CmbLegalRepType must match the enum order.
				mCaseView.CmbLegalRepType.SelectedIndex = (int)c.LegalRepresentationType;
				mCaseView.TxtAttyName.Text = a.Name;
				mCaseView.TxtAttyBarNo.Text = a.BarNumber;
				mCaseView.TxtAttyFirmName.Text = a.Agency;
				mCaseView.TxtAttyStreetAddress.Text = a.Address.Street;
				mCaseView.CmbAttyAddressCity.Text = a.Address.City;
				mCaseView.CmbAttyAddressState.Text = a.Address.State;
				mCaseView.TxtAttyAddressZip.Text = a.Address.Zip;
				mCaseView.TxtAttyPhone.Text = a.Phone;
				mCaseView.LnkAttorneyFor.Text = c.PrimaryClient.NameOrRole;

				// Mediator and self-representation hide the attorney-for link and its label; every
				// other type shows them.
				if (new int[] { (int)LegalRepresentationType.Mediator, (int)LegalRepresentationType.Self }.Contains((int)c.LegalRepresentationType))
				{
					mCaseView.LnkAttorneyFor.Visible = false;
					mCaseView.lblAttorneyForMediator.Visible = false;
				}
				else
				{
					mCaseView.LnkAttorneyFor.Visible = true;
					mCaseView.lblAttorneyForMediator.Visible = true;
				}
				mCaseView.TxtCaseNumber.Text = c.CaseNumber;

				//Court Fields
				mCaseView.TxtCourtName.Text = c.CourtInfo.AgencyName;
				mCaseView.TxtCourtBranch.Text = c.CourtInfo.AgencyBranch;
				mCaseView.TxtCourtStreetAddress.Text = c.CourtInfo.Address.Street;
				mCaseView.CmbCourtAddressCity.Text = c.CourtInfo.Address.City;
				mCaseView.CmbCourtAddressState.Text = c.CourtInfo.Address.State;
				mCaseView.TxtCourtAddressZip.Text = c.CourtInfo.Address.Zip;
				mCaseView.CmbCourtCounty.Text = c.CourtInfo.County;
				mCaseView.TxtCourtMailStreetAddress.Text = c.CourtInfo.MailingAddress.Street;
				mCaseView.CmbCourtMailAddressCity.Text = c.CourtInfo.MailingAddress.City;
				mCaseView.CmbCourtMailAddressState.Text = c.CourtInfo.MailingAddress.State;
				mCaseView.TxtCourtMailAddressZip.Text = c.CourtInfo.MailingAddress.Zip;


				mCaseView.TxtP1Name.Text = c.p1.Name;
				mCaseView.LnkP1PetitionerOrRespondent.Text = c.p1.Role.ToString();
				mCaseView.CmbP1TaxReturnFiledState.Text = c.p1.TaxReturnFiledState;
				mCaseView.TxtP2Name.Text = c.p2.Name;
				mCaseView.LnkP2PetitionerOrRespondent.Text = c.p2.Role.ToString();
				mCaseView.CmbP2TaxReturnFiledState.Text = c.p2.TaxReturnFiledState;

				mCaseView.PartiesP1Heading.Text = $"{c.p1.NameOrRole} Information";
				mCaseView.PartiesP2Heading.Text = $"{c.p2.NameOrRole} Information";

			}
			catch (NullReferenceException e)
			{
				// A null sub-object stops filling at that point. Fields already set keep their new
				// values, later fields keep what they showed before, and the error is logged
				// rather than rethrown.
				DmControllerBase.mLogger.Error(e, "Exception while loading parties data: {0}, {1}", e.Message, e.StackTrace);
			}
			finally
			{
				// Runs even after the logged exception, so change events and layout are always
				// resumed.
				ResumeChangeEvents();
				mCaseView.TlpParties.ResumeLayout();
			}
		}

		/// <summary>
		/// Shows only the panel passed in among the seven tactic detail panels. Passing null or any
		/// panel outside the list hides them all.
		/// </summary>
		[ExcludeFromCodeCoverage]
		protected void updateTacticsDetailsView(Panel toShow)
		{
			foreach (var panel in new Panel[] {mCaseView.TlpT1Details,
					mCaseView.FlpT2Details, mCaseView.FlpT3Details, mCaseView.FlpT4Details, mCaseView.FlpT5Details, mCaseView.FlpT6Details, mCaseView.FlpT7Details})
			{
				panel.Visible = (panel == toShow);
			}
		}

		/// <summary>
		/// Same rule for the three subtactic detail panels: only the matching panel is shown, and
		/// null hides all of them.
		/// </summary>
		[ExcludeFromCodeCoverage]
		protected void updateSubtacticsDetailsView(Panel toShow)
		{
			foreach (var panel in new Panel[] {mCaseView.FlpStCDetails,
					mCaseView.FlpStDDetails, mCaseView.FlpStEDetails})
			{
				panel.Visible = (panel == toShow);
			}
		}

		/// <summary>
		/// The setter shows or hides the subtactics header and panel together, while the getter
		/// reads only the panel.
		/// </summary>
		[ExcludeFromCodeCoverage]
		protected bool SubtacticsVisible { get { return mCaseView.TlpSubtactics.Visible; } set { mCaseView.LblSubtacticsHeader.Visible = value; mCaseView.TlpSubtactics.Visible = value; } }

		/// <summary>
		/// True only when every partner's state settings mark support as both nondeductible and
		/// nontaxable. One partner with any other mode makes it false, and an empty settings
		/// collection gives true. Cast throws InvalidCastException if a settings value does not
		/// implement IStateTaxSettings.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private bool BothStateAreTaxable
		{
			get
			{
				var taxable = true;

				foreach (var stateSettings in this.Model.SupportCase.PartnerSettings.Values
												.Cast<IStateTaxSettings>()
											)
				{
					taxable = taxable && stateSettings.StateSupportIsDeductible == DeductibilityMode.Nondeductible
								&& stateSettings.StateSupportIsTaxable == TaxabilityMode.Nontaxable;
				}

				return taxable;
			}
		}

		/// <summary>
		/// Federal counterpart: true only when every partner's marital support paid is
		/// nondeductible and support received is nontaxable. It is true for an empty collection.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private bool BothFedAreTaxable
		{
			get
			{
				var taxable = true;

				foreach (var usSettings in this.Model.SupportCase.PartnerSettings.Values
												.Cast<IUsTaxSettings>()
											)
				{
					taxable = taxable && usSettings.MaritalSupportPaidIsDeductible == DeductibilityMode.Nondeductible
								&& usSettings.MaritalSupportReceivedIsTaxable == TaxabilityMode.Nontaxable;
				}

				return taxable;
			}
		}

		/// <summary>
		/// True when both flags hold, meaning every partner is nondeductible and nontaxable at both
		/// federal and state level.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private bool BothFedAndStateTaxable { get { return (this.BothFedAreTaxable && this.BothStateAreTaxable); } }

		/// <summary>
		/// True only when both flags are false. A mix of one true and one false gives false here.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private bool BothFedAndStateNontaxable { get { return (!this.BothStateAreTaxable && !this.BothFedAreTaxable); } }

		/// <summary>
		/// True when the federal flag is false and the state flag is true; the reverse mix matches
		/// none of these three properties.
		/// </summary>
		[ExcludeFromCodeCoverage]
		private bool BothStateOnlyTaxable { get { return (!this.BothFedAreTaxable && this.BothStateAreTaxable); } }

		#endregion
	}
}
