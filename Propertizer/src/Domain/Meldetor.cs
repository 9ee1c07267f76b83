using System;

namespace Propertizer.Domain
{
    /// <summary>
    /// Apportionment worksheet for a home bought by one spouse before marriage whose loan the
    /// community paid down (the Moore/Marsden method). The community's percentage is the marital
    /// loan paydown over the purchase price; the community receives that paydown plus its
    /// percentage of the appreciation from marriage to the valuation date. The rest of the equity
    /// is the buying spouse's separate property.
    /// </summary>
    [Serializable]
    public class Meldetor
    {
        public decimal PurchaseFMV { get; set; }
        public decimal PurchaseLoan { get; set; }
        public decimal MarriageFMV { get; set; }
        public decimal MarriageLoan { get; set; }
        public decimal SeparationFMV { get; set; }
        public decimal SeparationLoan { get; set; }
        public decimal ValuationFMV { get; set; }
        public decimal ValuationLoan { get; set; }

        public decimal PremaritalAppreciation => MarriageFMV - PurchaseFMV;
        public decimal MaritalAppreciation => SeparationFMV - MarriageFMV;
        public decimal PostAppreciation => ValuationFMV - SeparationFMV;
        public decimal TotalAppreciation => ValuationFMV - PurchaseFMV;

        public decimal PremaritalPaydown => PurchaseLoan - MarriageLoan;
        public decimal MaritalPaydown => MarriageLoan - SeparationLoan;
        public decimal PostPaydown => SeparationLoan - ValuationLoan;
        public decimal TotalPaydown => PurchaseLoan - ValuationLoan;

        /// <summary>
        /// Marital paydown over purchase price, or 0 without a purchase price.
        /// </summary>
        public decimal MaritalPercentage => PurchaseFMV == 0 ? 0 : MaritalPaydown / PurchaseFMV;
        public decimal SeparatePercentage => 1 - MaritalPercentage;

        public decimal AppreciationSinceMarriage => MaritalAppreciation + PostAppreciation;

        /// <summary>
        /// The community's share of the appreciation from marriage to the valuation date.
        /// </summary>
        public decimal AppreciationShare => MaritalPercentage * AppreciationSinceMarriage;

        /// <summary>
        /// The community interest: marital paydown plus its share of appreciation.
        /// </summary>
        public decimal MaritalEquity => MaritalPaydown + AppreciationShare;
        public decimal TotalEquity => ValuationFMV - ValuationLoan;
        public decimal SeparateEquity => TotalEquity - MaritalEquity;

        /// <summary>
        /// The community row of the FL-142 carries the community interest with no debt; the
        /// separate row carries the rest of the value and the whole loan.
        /// </summary>
        public decimal CommunityFMV => MaritalEquity;
        public decimal CommunityDebt => 0;
        public decimal SeparateFMV => ValuationFMV - MaritalEquity;
        public decimal SeparateDebt => ValuationLoan;

        public Meldetor Clone() => (Meldetor)MemberwiseClone();
    }
}
