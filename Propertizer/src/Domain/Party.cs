using System;

namespace Propertizer.Domain
{
    /// <summary>
    /// One spouse or partner of the case: name, role in the proceeding, tax rates and the separate
    /// payment owed to the other party's separate estate. Rates are fractions, so 0.15 is 15%.
    /// </summary>
    [Serializable]
    public class Party
    {
        public PartyNumber Number;
        public string firstName;
        public string lastName;
        public PartyRole Role;
        public decimal federalIncomeTaxRate;
        public decimal stateIncomeTaxRate;
        public decimal longTermCapitalGainsRate;
        public decimal shortTermCapitalGainsRate;
        public Receivables SeparateReceivables = new Receivables();

        public Party() : this(PartyNumber.One)
        {
        }

        /// <summary>
        /// Party one starts as petitioner and party two as respondent.
        /// </summary>
        public Party(PartyNumber number)
        {
            Number = number;
            Role = number == PartyNumber.One ? PartyRole.petitioner : PartyRole.respondent;
            firstName = number == PartyNumber.One ? "Party 1" : "Party 2";
            lastName = string.Empty;
        }

        /// <summary>
        /// First and last name with one space between, or whichever of them is set.
        /// </summary>
        public string FullName => string.Join(" ", new[] { firstName, lastName }).Trim();

        /// <summary>
        /// "P" for the petitioner and "R" for the respondent, as the court forms mark them.
        /// </summary>
        public string RoleAsChar => Role == PartyRole.petitioner ? "P" : "R";

        public decimal GetCapitalGainsRate(GainsRate rate) =>
            rate == GainsRate.longTerm ? longTermCapitalGainsRate : shortTermCapitalGainsRate;
    }

    /// <summary>
    /// What one party's separate estate owes the other party's separate estate.
    /// </summary>
    [Serializable]
    public class Receivables
    {
        public Receivable rcvbl = new Receivable();
    }

    [Serializable]
    public class Receivable
    {
        public decimal Amount;
    }

    /// <summary>
    /// One party's pre-tax share of a property item, kept on the item by its division method.
    /// </summary>
    [Serializable]
    public class Partner
    {
        public PartyNumber Number;
        public decimal pretaxShare;

        public Partner()
        {
        }

        public Partner(int index)
        {
            Number = (PartyNumber)index;
        }
    }
}
