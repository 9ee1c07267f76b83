namespace dissomaster.Tests
{
	using NUnit.Framework;
	using west;
	using west.support;

	/// <summary>
	/// A child's dependent exemption stays with its custodial parent until it is released (Form 8332)
	/// to the other parent; it is never claimed by both.
	/// </summary>
	[TestFixture]
	public class ExemptionReleaseTest
	{
		[Test]
		public void CustodianClaimsChildUntilReleased()
		{
			SupportCase sc = new CaseModel().SupportCase;
			Child kid = sc.PrimaryRelationship.ChildArray[0];
			sc.ChildSettings[kid].Custodian = sc.P2;
			PartnerSettings custodian = (PartnerSettings)sc.PartnerSettings[sc.P2];
			PartnerSettings other = (PartnerSettings)sc.PartnerSettings[sc.P1];

			sc.ChildSettings[kid].User8332Release = ThreeWayOption.No;
			Assert.IsTrue(custodian.ReceivesExemption(kid));
			Assert.IsFalse(other.ReceivesExemption(kid));

			sc.ChildSettings[kid].User8332Release = ThreeWayOption.Yes;
			Assert.IsFalse(custodian.ReceivesExemption(kid));
			Assert.IsTrue(other.ReceivesExemption(kid));
		}
	}
}
