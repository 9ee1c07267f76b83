using System;

namespace west.tax
{
    /// <summary>
    /// A tax dependent
    /// </summary>
    public interface ITaxDependent
    {
        /// <summary>
        /// Id is a string key, like the keys of the Children and Dependents dictionaries.
        /// </summary>
        string Id { get; } 

        /// <summary>
        /// Omit is read only as a flag; how it is used is left to each caller.
        /// </summary>
        bool Omit { get; }

        /// <summary>
        /// Get child's age as of a date.
        /// </summary>
        /// <param name="date">Date query.</param>
        /// <returns>Age as of the date in years.</returns>
        int GetAgeAsOf(DateTime date);

        /// <summary>
        /// True if I give up dependency credit in favor of the other parent.
        /// </summary>
        bool ReleaseTaxExemption { get; }

        /// <summary>
        /// Is the ITaxPayer this child's parent?
        /// </summary>
        /// <param name="p">ITaxPayer to query.</param>
        /// <returns>True if ITaxPayer is child's parent.</returns>
        bool IsParent(ITaxPayer p);
    }
}
