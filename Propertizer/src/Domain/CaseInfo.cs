using System;

namespace Propertizer.Domain
{
    /// <summary>
    /// Court and caption data of the case. caseRole names the party the forms are prepared for.
    /// </summary>
    [Serializable]
    public class CaseInfo
    {
        public string caseNumber = string.Empty;
        /// <summary>
        /// Index into PropertizerModel.CaCountyNames.
        /// </summary>
        public int countyIndexNumber;
        public string branchName = string.Empty;
        public PartyRole caseRole = PartyRole.petitioner;
        public PropertyDeclaration propertyType = PropertyDeclaration.CommunityProperty;
        /// <summary>
        /// The court's address.
        /// </summary>
        public StreetAddress caseContactInfo = new StreetAddress();
        /// <summary>
        /// A third party joined to the case, for the "other party" line of the caption.
        /// </summary>
        public string otherPartyName = string.Empty;

        public bool PetitionerIsClient => caseRole == PartyRole.petitioner;

        public bool CommunityPropertyDeclared => propertyType == PropertyDeclaration.CommunityProperty;

        public bool SeparatePropertyDeclared => propertyType == PropertyDeclaration.SeparateProperty;

        /// <summary>
        /// Full name of the party the forms are prepared for.
        /// </summary>
        public string Client => PetitionerIsClient ? PropertizerModel.Instance.Petitioner.FullName : PropertizerModel.Instance.Respondent.FullName;
    }
}
