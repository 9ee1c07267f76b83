namespace west
{
  public enum MinimumWageOption
  {
    None = 0,
    State = 1,
    Federal = 2,
    Prevailing = 3,
    /// <summary>
    /// Left out of DM handling, so a Custom value is not carried by that path.
    /// </summary>
    [DmIgnore]
    Custom = 4
  }

  /// <summary>
  /// In which context we found a problem (if any).
  /// </summary>
  public enum MsgContext
  {
    /// <summary>
    /// Values are persisted as numbers, so existing numbers must not be changed.
    /// </summary>
    None = 0, // Not in a specific context (e.g. P1's calc vs. P2's)
    Ss = 1,
    Cs = 2
  }

  /// <summary>
  /// How we should treat this warning:
  /// an informative comment, a cautionary statement,
  /// or an error that invalidates the case.
  /// </summary>
  public enum MsgSeverity
  {
    /// <summary>
    /// Order follows severity; changing it changes the underlying numbers.
    /// </summary>
    Message,
    Warning,
    Error
  }

  // this is used by an XML adapter to indicate which flags
  // we want to serialize by. Not intended as a general purpose
  // enum.
  public enum XCpmSerialAttribCtl
  {
    Values = 1,
    Properties = 2,
    /// <summary>
    /// A mask covering every flag, so tests against All match Values and Properties.
    /// </summary>
    All = 0xFF
  }

  public enum AttorneyRole
  {
    Attorney = 0,
    Mediator = 1,
    Accountant = 2
  }

  public enum CaseRole
  {
    Petitioner = 0,
    Respondent = 1,
    /// <summary>
    /// Left out of DM handling, so None acts as an in-program default only.
    /// </summary>
    [DmIgnore]
    None = 2
  }

  public enum RelationshipType
  {
    DomesticPartners = 0,
    Married = 1,
    Separated = 2,
    Divorced = 3,
    Unmarried = 4
  }

  /// <summary>
  /// A yes, no, or automatic choice.
  /// </summary>
  public enum ThreeWayOption
  {
    Yes = 0,
    No = 1,
    Auto = 2
  }

}
