/*
 * Wraps a support case so its inputs can be written as XML: CreateCaseInputReport hands the given
 * writer to a CaseXmlWriter, which writes the stored case.
 */
using System.Xml;

namespace west.support
{
    public class SupportCaseReportGenerator : IReportGenerator
    {
        public SupportCase mSupportCase;

        public SupportCaseReportGenerator(SupportCase suppCase)
        {
            mSupportCase = suppCase;
        }

        protected void CreateCaseInputReport(XmlTextWriter reportXml)
        {
            CaseXmlWriter writer = new CaseXmlWriter(reportXml);

            writer.WriteCase(mSupportCase);
        }

        public void CreateReport(string reportName, XmlTextWriter reportXml)
        {
        }
    }
}
