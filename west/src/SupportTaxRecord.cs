/*
 * Declares a record type holding a title and ID, plus enums naming the data source kinds and the
 * support tax tables.
 */
using System.Xml.Serialization;

namespace west
{
	public class SupportTaxRecordInfo
	{
		public string Title { get; set; }
		public string ID { get; set; }
	}

	public enum SupportTaxDatabaseSource
    {
		ExportFile,
		Database
    }

	public enum SupportTaxTable
    {
		Common,
		Husband,
		Husband1,
		Wife,
		Wife1,
		Husband1Renamed,
		Custody
    }
}
