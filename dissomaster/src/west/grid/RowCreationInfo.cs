using System;

namespace west.grid
{
    /// <summary>
    /// How a case grid row is built: the value type its partner cells edit, the sign the value
    /// may take, its display and edit formats, which partner cells are shown and which partner
    /// (or the case) the cells are bound to.
    /// </summary>
    public class RowCreationInfo
    {
        /// <summary>
        /// The sign a numeric value may take; a value of the wrong sign is negated when the edit
        /// is left.
        /// </summary>
        public enum AllowableValues
        {
            Any,
            PositiveNumeric,
            NegativeNumberic
        }

        /// <summary>
        /// What the row's cells are bound to: each partner ("p1:", "p2:") or the case ("case:").
        /// </summary>
        public enum IdContext
        {
            Partner,
            Case
        }

        public RowCreationInfo(Type dataType)
            : this(dataType, AllowableValues.Any)
        {
        }

        public RowCreationInfo(Type dataType, AllowableValues allowable)
        {
            DataType = dataType;
            Allowable = allowable;
        }

        /// <summary>Type of the value the row's cells edit; it chooses the cell editor and viewer.</summary>
        public Type DataType { get; private set; }

        public AllowableValues Allowable { get; private set; }

        public IdContext Context { get; set; } = IdContext.Partner;

        /// <summary>.NET format the value is shown with, e.g. "#,0"; null for the default.</summary>
        public string FormatSpecifier { get; set; }

        /// <summary>.NET format the value is edited with; null for the default.</summary>
        public string EditFormatSpecifier { get; set; }

        /// <summary>Whether the first and the second partner cell are shown (and bound).</summary>
        public bool[] PartnerCellVisible { get; } = new bool[] { true, true };

        /// <summary>When set, the second partner cell is bound to the first partner's value.</summary>
        public bool ReplicateP1 { get; set; }
    }

    /// <summary>
    /// Tag of a case grid row: the key of the value it shows and the help topic it opens.
    /// </summary>
    public class RowMeta
    {
        public RowMeta(string key, string helpAnchor)
        {
            Key = key;
            HelpAnchor = helpAnchor;
        }

        public string Key { get; set; }

        public string HelpAnchor { get; set; }
    }

    /// <summary>
    /// Tag of an editable grid cell: the DMID of the value it is bound to and its display and edit
    /// formats.
    /// </summary>
    public class DmCellMeta
    {
        public DmCellMeta(string dmid)
        {
            Dmid = dmid;
        }

        public string Dmid { get; set; }

        public string DisplayFormat { get; set; }

        public string EditFormat { get; set; }
    }

    /// <summary>
    /// Cache of the guideline results rows of a case view.
    /// </summary>
    public class GdlResultsRows
    {
    }
}
