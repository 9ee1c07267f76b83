using System.ComponentModel;

namespace west
{
  namespace support
  {
    /// <summary>
    /// Order matters: a larger value means more severe.
    /// </summary>
    public enum SuppCaseMsgLevel
    {
      // Listed in increasing level of severity.
      Debug,
      Info,
      Warn,
      Error,
    }

    /// <summary>
    /// Ways to determine the timeshare with the second parent.
    /// </summary>
    public enum TimeWithNcpMode
    {
      /// <summary>
      /// A timeshare schedule for the second parent.
      /// </summary>
      [Description("Timeshare schedule for Second Parent")]
      Schedule = 1,

      /// <summary>
      /// A fixed percentage entered by the user for the second parent.
      /// </summary>
      [Description("Fixed Percentage for Second Parent")]
      User = 0,

      /// <summary>
      /// The Santa Clara county timeshare option.
      /// </summary>
      [Description("Santa Clara timeshare option")]
      SantaClaraOption = 2
    }

    /// <summary>
    /// Stage at which a calculation can be saved.
    /// Useful for passing against <see cref="IGdlSupportResults.GetSnapshot(GlCalcStage)"/>.
    /// </summary>
    public enum GlCalcStage
    {
      /// <summary>
      /// This is the state of the finances at the first step of the process, i.e. before it 
      /// has been acted on.
      /// </summary>
      PreSupport = 0,

      /// <summary>
      /// This is the state of calculation results after the first step.
      /// </summary>
      Unadjusted = 1,

      /// <summary>
      /// The second step of the calculation.
      /// </summary>
      Adjusted = 2,

      /// <summary>
      /// The final calculation.
      /// </summary>
      Final = 3,

    }

  }
}
