using System;
using System.Xml;


namespace west
{
  /// <summary>
  /// Attorney details used by reports.
  /// </summary>
  public interface IAttorney
  {
    string Agency { get; }
    string BarNumber { get; }
  }

  /// <summary>
  /// Use a non-generic interface to deal with different report types and to encapsulate the effort
  /// to construct the report.
  /// </summary>
  public interface IReportGenerator
  {
    /// <summary>
    /// The report is written into a writer the caller owns; the generator does not create or close
    /// it.
    /// </summary>
    void CreateReport(String reportName, XmlTextWriter reportXml);
  }

  // Information about warnings logged for a calculation.
  // We need to show specific warnings to users who were affected.
  //
  // Log classes implement this and add a unit of information to it.
  public interface ILog
  {
    /// <summary>
    /// Message that has a Context, Severity, and the message
    /// itself.
    /// </summary>
    void Add(Message msg);

    /// <summary>
    /// Add a message that has a context and severity
    /// </summary>
    void Add(MsgContext ctx, MsgSeverity svr, String msg);

    /// <summary>
    /// Add a message with no context, but with a given 
    /// severity.
    /// </summary>
    void Add(MsgSeverity svr, String msg);

    /// <summary>
    /// Add a message, no context, and with no severity.
    /// </summary>
    void Add(String msg);
  }
}
