/*
 * Holds the checkbox and value choices for the sections of a Smith Ostler report. The choices are
 * grouped by report section, 2A through 2H plus 2D10. Each choice is an independent auto-property
 * tagged for DM serialization. Booleans default to false, numbers to 0 and strings to null, so a
 * new instance starts with nothing selected. The class is also marked Serializable for binary
 * serialization.
 */
using System;
namespace west.reports
{
  [Serializable]
  [DMSerialization]
  public class SmithOstlerReportSettings
  {
    /// <summary>
    /// NonSerialized keeps the partner out of binary serialization, so after deserialization this
    /// field is null. No member shown here reads it.
    /// </summary>
    [NonSerialized]
    private Partner mPartner;
    /// <summary>
    /// The parameterless constructor leaves the partner null. Only the other constructor sets it.
    /// </summary>
    public SmithOstlerReportSettings()  { }
    public SmithOstlerReportSettings(Partner partner)
    {
      mPartner = partner;
    }

    [DMSerialization]
    public string AttachmentTo { get; set; }

    [DMSerialization]
    public string AttachmentToOther { get; set; }

    /// <summary>
    /// A free-form string, so any text is accepted. Checking the value is left to whoever reads it.
    /// </summary>
    [DMSerialization]
    public string One_TwoWaySelection { get; set; }

  #region Section2A
        [DMSerialization]
        public bool Section2ASelected { get; set; }
        /// <summary>
        /// These are plain auto-properties, so no checkbox is tied to its value. A percentage keeps
        /// its number while its checkbox is false, and nothing limits it to the 0 to 100 range.
        /// </summary>
        [DMSerialization]
        public double Section2APercentage { get; set; }
  #endregion

  #region Section2B
      [DMSerialization]
      public bool Section2BSelected { get; set; }
  #endregion

    #region Section2C
        [DMSerialization]
        public bool Section2CSelected { get; set; }
        [DMSerialization]
        public bool Section2C1Selected { get; set; }
        /// <summary>
        /// Nothing here makes the petitioner and respondent choices exclusive, so both flags and
        /// both percentages can be set at once.
        /// </summary>
        [DMSerialization]
        public bool Section2C2PetitionerSelected { get; set; }
        [DMSerialization]
        public double Section2C2PetitionerPercentage { get; set; }
        [DMSerialization]
        public bool Section2C2RespondentSelected { get; set; }
        [DMSerialization]
        public double Section2C2RespondentPercentage { get; set; }
        [DMSerialization]
        public bool Section2ChildSupportSelected { get; set; }
        [DMSerialization]
        public bool Section2SpousalSupportSelected { get; set; }
        [DMSerialization]
        public bool Section2PetitionerSelected { get; set; }
        [DMSerialization]
        public bool Section2RespondentSelected { get; set; }
    #endregion

    #region Section2D
      [DMSerialization]
      public bool Section2D1Selected { get; set; }
      /// <summary>
      /// Two separate income amounts stored as double, with no range check.
      /// </summary>
      [DMSerialization]
      public double Section2D1Income_1 { get; set; }
      [DMSerialization]
      public double Section2D1Income_2 { get; set; }

      [DMSerialization]
      public bool Section2D2Selected { get; set; }
      [DMSerialization]
      public bool Section2D3Selected { get; set; }
      [DMSerialization]
      public bool Section2D4Selected { get; set; }
      [DMSerialization]
      public bool Section2D5Selected { get; set; }
      [DMSerialization]
      public bool Section2D6Selected { get; set; }
      [DMSerialization]
      public bool Section2D7Selected { get; set; }
      [DMSerialization]
      public bool Section2D8Selected { get; set; }
      [DMSerialization]
      public bool Section2D9Selected { get; set; }
      [DMSerialization]
      public String Section2D9Other { get; set; }
    #endregion

    #region Section2E
      [DMSerialization]
      public bool Section2E1Selected { get; set; }
      [DMSerialization]
      public bool Section2E2Selected { get; set; }
      [DMSerialization]
      public bool Section2E3Selected { get; set; }
      [DMSerialization]
      public bool Section2E4Selected { get; set; }
      [DMSerialization]
      public bool Section2E5Selected { get; set; }
      [DMSerialization]
      public String Section2E5Other { get; set; }
    #endregion

    #region Section2F
      [DMSerialization]
      public bool Section2F15DaysSelected { get; set; }
      [DMSerialization]
      public bool Section2FCustomDaysSelected { get; set; }
      /// <summary>
      /// Custom day counts are stored as text, not numbers, so non-numeric input is kept as is and
      /// must be parsed by the consumer.
      /// </summary>
      [DMSerialization]
      public String Section2FCustomDaysValue { get; set; }
      [DMSerialization]
      public bool Section2FPetitionerSelected { get; set; }
      [DMSerialization]
      public bool Section2FRewspondentSelected { get; set; }
      [DMSerialization]
      public bool Section2F1Selected { get; set; }
      [DMSerialization]
      public bool Section2F2Selected { get; set; }
      [DMSerialization]
      public bool Section2F3Selected { get; set; }
      [DMSerialization]
      public bool Section2F4Selected { get; set; }
      [DMSerialization]
      public String Section2F4OtherValue { get; set; }
    #endregion

    #region Section2G
      [DMSerialization]
      public bool Section2GSelected { get; set; }
      [DMSerialization]
      public bool Section2G15DaysSelected { get; set; }
      [DMSerialization]
      public bool Section2GCustomDaysSelected { get; set; }
      /// <summary>
      /// The property names are used exactly as spelled, including Section2FRewspondentSelected and
      /// Section2GCustomDaysVaule, so any code referring to them must use those spellings.
      /// </summary>
      [DMSerialization]
      public String Section2GCustomDaysVaule { get; set; }
    #endregion

    #region Section2H
      [DMSerialization]
      public bool Section2HSelected { get; set; }
      [DMSerialization]
      public String Section2HOtherValue { get; set; }
    #endregion

    #region Section2D10
      [DMSerialization]
      public bool Section2D10Selected { get; set; }
      /// <summary>
      /// Boolean is the same type as bool, so these flags behave like the other selections.
      /// </summary>
      [DMSerialization]
      public Boolean Section2D10_Vesting { get; set; }
      [DMSerialization]
      public Boolean Section2D10_Exercise { get; set; }
    #endregion


  }
}
