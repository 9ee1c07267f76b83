/*
 * Loads case records from a set of dBASE tables and turns them into SupportCase objects or case
 * files on disk. The source is either a database directory or a zip archive with the export
 * extension. Setting DbPath copies or extracts the source into a fresh temp directory, copies the
 * Husband1 table under the Husband1Renamed file name, and picks which set of table names applies;
 * the connection is opened on first use against that temp directory. RetrieveDataSet reads every
 * table except Husband1, optionally filtered by CASE_ID, into one DataSet. CreateSupportCases then
 * builds one case per Common row through populateSupportCaseWithData, which fills case settings,
 * both partners, their adjustment rows and the children. Field problems flow through the
 * OnImportError and OnAddNote events, which are rebound for each case, while a case that throws is
 * reported through OnFatalError and left out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Text;
using west.support;
using west.util;
using Math = System.Math;
using west.support.state;
using west.tax.us;
using west.tax;
using Ionic.Zip;

namespace west
{
    /// <summary>
    /// Holds one OleDbConnection, created lazily by DbConnection and closed by Dispose, plus
    /// per-case warning state that is reset at the start of each case build.
    /// </summary>
    public class SupportTaxDatabase : IDisposable
    {
        /// <summary>
        /// Root of the drive holding the system directory plus WSTX\data; for example, a system
        /// directory of C:\Windows\system32 gives C:\WSTX\data.
        /// </summary>
        public static string DefaultSupportTaxDatabaseLocation = Path.Combine(Path.GetPathRoot(Environment.SystemDirectory), Path.Combine("WSTX", "data"));
        /// <summary>
        /// Compared case-insensitively against the extension of the path given to DbPath to decide
        /// between zip extraction and directory copy.
        /// </summary>
        public static string ExportExtension = ".stx";

        /// <summary>
        /// populateSupportCaseWithData assigns new handlers to OnImportError and OnAddNote for
        /// every case, replacing anything a caller attached. OnFatalError is never reassigned here.
        /// </summary>
        public event System.Action<string> OnImportError;
        public event System.Action<string> OnAddNote;
        public event System.Action<Exception> OnFatalError;
        
        /// <summary>
        /// Always the temp copy made by the DbPath setter, never the path the caller passed in.
        /// </summary>
        private string _dbPath;
        /// <summary>
        /// Connect reads DbPath only when this is null, so DbPath must be set before DbConnection
        /// is first used for the connection to see that directory.
        /// </summary>
        OleDbConnection _connection;


        /// <summary>
        /// The DbPath setter checks existence, so this constructor throws FileNotFoundException
        /// when the default location is missing.
        /// </summary>
        public SupportTaxDatabase() : this(DefaultSupportTaxDatabaseLocation)
        {
        }
        /// <summary>
        /// Cleared at the start of each case build and appended to that case's Messages once it is
        /// built, so each case carries only the warnings raised while it was populated.
        /// </summary>
        List<SupportCaseMessage> dbImportErrors = new List<SupportCaseMessage>();
        /// <summary>
        /// The DbPath setter overwrites DataBaseSource from the path's extension, so the value
        /// assigned first only holds until DbPath is assigned.
        /// </summary>
        public SupportTaxDatabase(string dbPath)
        {
            DataBaseSource = SupportTaxDatabaseSource.Database;
            DbPath = dbPath;  
        }
        public SupportTaxDatabaseSource DataBaseSource { get; set; }
        /// <summary>
        /// Opens the connection on first access. An open failure from the provider surfaces here,
        /// to whichever method first needs the connection.
        /// </summary>
        public OleDbConnection DbConnection
        {
            get
            {
                if (_connection == null)
                {
                    Connect();
                }
                return _connection;
            }
        }

        /// <summary>
        /// Table file names per source kind. Export archives use underscore-prefixed names, and the
        /// custody table has a different spelling there. Both kinds map Husband1Renamed to the same
        /// ati file name, which RenameTable creates. RetrieveDataSet loads the values of the
        /// current source's map in order, skipping the Husband1 entry.
        /// </summary>
        static Dictionary<SupportTaxDatabaseSource, Dictionary<SupportTaxTable, string>> TableNames = new Dictionary<SupportTaxDatabaseSource, Dictionary<SupportTaxTable, string>>
        {
            {SupportTaxDatabaseSource.ExportFile, new Dictionary<SupportTaxTable, string>
               {{SupportTaxTable.Custody, "_custwrk.DBF"}, {SupportTaxTable.Common, "_common.DBF"}, 
                {SupportTaxTable.Husband, "_husband.DBF"},{SupportTaxTable.Husband1, "_husband1.DBF"},
                   {SupportTaxTable.Husband1Renamed, "ati.DBF"},   {SupportTaxTable.Wife, "_wife.DBF"},    {SupportTaxTable.Wife1, "_wife1.DBF"},}}, 
            {SupportTaxDatabaseSource.Database, new Dictionary<SupportTaxTable, string>{
                {SupportTaxTable.Custody, "custwork.dbf"}, {SupportTaxTable.Common, "common.dbf"}, 
                {SupportTaxTable.Husband, "husband.dbf"},{SupportTaxTable.Husband1, "husband1.dbf"}, 
                  {SupportTaxTable.Husband1Renamed, "ati.dbf"}, {SupportTaxTable.Wife, "wife.dbf"},{SupportTaxTable.Wife1, "wife1.dbf"},
            }}
        };

        public string DbPath
        {
            get
            {
                return _dbPath;
            }

            set
            {
                // Accepts either an existing file (a zip archive) or an existing directory;
                // anything else throws before any state changes.
                if ((!File.Exists(value) && !Directory.Exists(value)))
                {
                    throw new FileNotFoundException(string.Format("{0} not found.", value.ToString()));
                }

                // For an archive this DirectoryInfo wraps a file path; only its FullName is used
                // afterwards.
                DirectoryInfo sptxDB = new DirectoryInfo(value);

                // A path ending in the export extension is treated as a zip archive and switches
                // the source to export-file table names. Anything else is treated as a database
                // directory and switches the source back to database table names.
                if (Path.GetExtension(value).Trim().Equals(ExportExtension, StringComparison.CurrentCultureIgnoreCase))
                {
                    DataBaseSource = SupportTaxDatabaseSource.ExportFile;                    
                    sptxDB = UnPackZipFileToTempDirecotry(sptxDB);
                }
                else
                {
                    DataBaseSource = SupportTaxDatabaseSource.Database;
                    sptxDB = copyDatabaseToTempDir(sptxDB);
                }

                // Must run after DataBaseSource is set, because RenameTable resolves the file
                // names from it.
                RenameTable(sptxDB);
                // The original source is never opened or modified; all reads go against this temp
                // copy.
                _dbPath = sptxDB.FullName;
            }
        }
        
        /// <summary>
        /// Mirrors the source tree into a new temp directory. Each destination path is made by
        /// replacing the source's full path inside the file path, so C:\WSTX\data\sub\a.dbf becomes
        /// &lt;temp&gt;\DM-xxxx\sub\a.dbf. Read-only bits are cleared so that the copies are
        /// writable.
        /// </summary>
        DirectoryInfo copyDatabaseToTempDir(DirectoryInfo SourcePath)
        {
            DirectoryInfo tempDir = CreateTempDir();

            foreach (string path in Directory.GetDirectories(SourcePath.FullName, "*", SearchOption.AllDirectories))
            {
                // Subdirectories are created before any file is copied, so that every File.Copy
                // target directory already exists.
                Directory.CreateDirectory(path.Replace(SourcePath.FullName, tempDir.FullName)).Attributes &= ~FileAttributes.ReadOnly;
            }

            foreach (string file in Directory.GetFiles(SourcePath.FullName, "*.*", SearchOption.AllDirectories))
            {
                File.Copy(file, file.Replace(SourcePath.FullName, tempDir.FullName), true);
                // Clears only the ReadOnly bit on the copy and keeps its other attributes.
                File.SetAttributes(file.Replace(SourcePath.FullName, tempDir.FullName), File.GetAttributes(file.Replace(SourcePath.FullName, tempDir.FullName)) & ~FileAttributes.ReadOnly);
            }

            tempDir.Attributes &= ~FileAttributes.ReadOnly;
            return tempDir;
        }
        /// <summary>
        /// Creates a uniquely named directory under the user's temp path, prefixed with "DM-".
        /// Nothing in this class deletes these directories.
        /// </summary>
        DirectoryInfo CreateTempDir()
        {
            var tempFile = "DM-" + Path.GetRandomFileName();
            string binPath = Path.Combine(Path.GetTempPath(), (tempFile));
            var tempDir = Directory.CreateDirectory(binPath);
            return tempDir;
        }

        /// <summary>
        /// Returns a reader bound to one row. A missing column makes the DataRow indexer throw
        /// ArgumentException; that is reported as an import warning and yields false. Text that
        /// bool.Parse rejects still throws FormatException, which reaches CreateSupportCases and
        /// drops the case.
        /// </summary>
        private System.Func<string,bool> GetBoolParser(DataRow row)
        {
            return delegate(string s)
            {
                try
                {
                    return bool.Parse(row[s].ToString());
                }
                catch (ArgumentException)
                {
                    ImportError(string.Format("{0} field not found in SupporTax tab {1}", s, row.Table.TableName));
                    return false;
                }
            };
        }

        /// <summary>
        /// Same contract as GetBoolParser: a missing column gives a warning and zero. decimal.Parse
        /// uses the current culture, so "12.50" reads as 12.50 under a culture whose decimal
        /// separator is a period.
        /// </summary>
        private System.Func<string, decimal> GetDecimalParser(DataRow row)
        {
            return delegate(string s)
            {
                try
                {
                    return decimal.Parse(row[s].ToString());
                }
                catch (ArgumentException)
                {
                    ImportError(string.Format("{0} field not found in SupporTax tab {1}", s, row.Table.TableName));
                    return decimal.Zero;
                }
            };
        }

        /// <summary>
        /// Extracts the whole archive into a new, empty temp directory using Ionic.Zip; the archive
        /// file itself is left untouched.
        /// </summary>
        DirectoryInfo UnPackZipFileToTempDirecotry(DirectoryInfo dbPath)
        {
            DirectoryInfo sptxDB;
            sptxDB = CreateTempDir();
            using (var zipFile = ZipFile.Read(dbPath.FullName))
            {
                zipFile.ExtractAll(sptxDB.FullName);
            }
            return sptxDB;
        }

        /// <summary>
        /// Copies the Husband1 table file to the Husband1Renamed file name in the same directory,
        /// overwriting any existing one, and sets the copy's attributes to Normal. The Husband1
        /// file must exist, or File.Copy throws and the DbPath assignment fails.
        /// </summary>
        void RenameTable(DirectoryInfo sptxDB)
        {
            string tableName = ResolveTableName(SupportTaxTable.Husband1);


            string newTableName = ResolveTableName(SupportTaxTable.Husband1Renamed);

            var newTable = Path.Combine(sptxDB.FullName, newTableName);

            File.Copy(Path.Combine(sptxDB.FullName, tableName), newTable, true);
            File.SetAttributes(newTable, FileAttributes.Normal);
        }
        
        /// <summary>
        /// Jet OLE DB with dBASE IV properties treats the Data Source directory as the database and
        /// each .dbf file in it as a table.
        /// </summary>
        void Connect()
        {
            _connection = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;" +
                                       "Data Source=" + DbPath + ";" +
                                       "Extended Properties=dBASE IV;");
            _connection.Open();            
        }

        public DataSet RetrieveDataSet()
        {
            return RetrieveDataSet(null);
        }

        /// <summary>
        /// Issues one SELECT per table into a shared DataSet. With caseIDs, each ID is parsed as a
        /// decimal and written in invariant form, so IDs "0042" and "7" produce WHERE CASE_ID=42 OR
        /// CASE_ID=7. An ID that is not numeric throws FormatException.
        /// </summary>
        public DataSet RetrieveDataSet(List<SupportTaxRecordInfo> caseIDs)
        {
            DataSet ds = new DataSet();

            foreach (var table in TableNames[DataBaseSource].Values)
            {
                //dbf export barfs on table name Husband1.  use Husband1Renamed instead.
                if (table == ResolveTableName(SupportTaxTable.Husband1))
                {
                    continue;
                }

                string sql = string.Format("Select * from {0}", table);

                if (caseIDs != null)
                {
                    List<string> caseIdsIN = new List<string>();
                    foreach (var caseID in caseIDs)
                    {
                        caseIdsIN.Add(string.Format(CultureInfo.InvariantCulture, "CASE_ID={0}", decimal.Parse(caseID.ID)));
                    }
                    string caseIDSql = " WHERE " + string.Join(" OR ", caseIdsIN.ToArray());
                    sql += caseIDSql;
                }

                using (OleDbDataAdapter da = new OleDbDataAdapter(
                   new OleDbCommand(sql, DbConnection)))
                {
                    // Each DataTable is named after its file name, which is how later code finds
                    // it through ResolveTableName.
                    da.Fill(ds, table);
                }
            }

            return ds;
        }

        void CloseConnection()
        {
            if (_connection != null)
            {
                _connection.Close();
            }
        }
         /// <summary>
         /// Converts every case in the database; cases that throw while being built are reported to
         /// OnFatalError and are absent from the list.
         /// </summary>
         public IList<SupportCase> ToSupportCase()
         {
             return CreateSupportCases(null);
        }


         /// <summary>
         /// Returns null when no Common row has this title, when the case fails to build, or when
         /// the ID matches more than one Common row.
         /// </summary>
         public SupportCase ToSupportCase(string CaseName)
         {
             string caseID = GetCaseIDFromName(CaseName);
             if (string.IsNullOrEmpty(caseID))
             {
                 return null;
             }
             // Only ID is used when filtering the query; the Title set here does not affect the
             // result.
             List<SupportCase> caseList = CreateSupportCases(new List<SupportTaxRecordInfo>{new SupportTaxRecordInfo{ID=caseID, Title= CaseName }});
             if (caseList.Count != 1)
             {
                 return null;
             }
             else
             {
                 return caseList[0];
             }
         }

       

         /// <summary>
         /// Looks up CASE_ID by exact title using a positional ? parameter, with a null name sent
         /// as an empty string. When several rows share the title, the last one read wins; when
         /// none match, the empty string is returned.
         /// </summary>
         private string GetCaseIDFromName(string CaseName)
         {
             string scriptCmd = string.Format("Select CASE_ID from {0} WHERE CASE_TITLE=?",
                 ResolveTableName(SupportTaxTable.Common));
             using (OleDbCommand cmd = new OleDbCommand(scriptCmd, DbConnection))
             {
                 cmd.Parameters.AddWithValue("?", (object)CaseName ?? string.Empty);
                 OleDbDataReader ddr = cmd.ExecuteReader();
                 string caseID=  string.Empty;
                 while (ddr.Read())
                 {
                     caseID = ddr["CASE_ID"].ToString();
                 }

                 return caseID;
             }
         }

        /// <summary>
        /// Loads the requested rows (all when p is null) and builds a case for each Common row.
        /// Exceptions are caught per case, so one bad case does not stop the others.
        /// </summary>
        private List<SupportCase> CreateSupportCases(List<SupportTaxRecordInfo> p)
        {
            List<SupportCase> caseList = new List<SupportCase>();
            DataSet ds = RetrieveDataSet(p);
            foreach (DataRow commonRow in ds.Tables[ResolveTableName(SupportTaxTable.Common)].Rows)
            {
                try
                {
                    SupportCase sCase = populateSupportCaseWithData(ds, commonRow["CASE_ID"].ToString());
                    // dbImportErrors now holds only this case's warnings, since
                    // populateSupportCaseWithData cleared it before parsing.
                    sCase.Messages.AddRange(dbImportErrors);
                    caseList.Add(sCase);
                }
                catch (Exception ex)
                {
                    // The failed case is not added; with no OnFatalError handler the exception is
                    // simply dropped.
                    FatalError(ex);
                }
            }
            return caseList;
        }

       

        /// <summary>
        /// Builds one case from the rows sharing this id. The event handlers are rebound first so
        /// every warning below lands on this case. Case-level settings come from the Common row,
        /// then each partner's main and adjustment rows, then children, which need both partners'
        /// rows. Direct int.Parse and bool.Parse on columns bypass the tolerant parsers, so a
        /// missing or malformed column there throws and drops the whole case.
        /// </summary>
        SupportCase populateSupportCaseWithData(DataSet ds, string id)
        {
            SupportCase supportCase = new SupportCase();
            dbImportErrors.Clear();
            
            // Each warning is recorded twice: as a message prefixed "Warn: SupportTaxImportError:"
            // and as a line in the case notes.
            OnImportError = delegate(string msg)
            {
                dbImportErrors.Add(new SupportCaseMessage(string.Format("Warn: SupportTaxImportError: {0}", msg)));
                AddNote(msg);
            };
            
            // Empty or null notes are ignored, so an empty MISC_TXNOT column adds nothing.
            OnAddNote = delegate(string s)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    supportCase.Notes += s + Environment.NewLine;
                }
            };

            // Both settings objects are written through directly, so every assignment to them
            // below changes the case.
            PartnerSettings p1Settings = supportCase.P1Settings as PartnerSettings;
            PartnerSettings p2Settings = supportCase.P2Settings as PartnerSettings;

            DataRow commonRow = ds.SelectRowFromTable(ResolveTableName(SupportTaxTable.Common), id);
            DataRow husbandRow = ds.SelectRowFromTable(ResolveTableName(SupportTaxTable.Husband), id);
            DataRow husbandRow1 = ds.SelectRowFromTable(ResolveTableName(SupportTaxTable.Husband1Renamed), id);
            DataRow wifeRow = ds.SelectRowFromTable(ResolveTableName(SupportTaxTable.Wife), id);
            DataRow wifeRow1 = ds.SelectRowFromTable(ResolveTableName(SupportTaxTable.Wife1), id);
            // The id is inserted unquoted into the DataTable.Select filter, so the comparison is
            // numeric.
            DataRow[] childRows = ds.Tables[ResolveTableName(SupportTaxTable.Custody)].Select(string.Format("CASE_ID={0}", id));
            // These parsers are bound to the Common row; the partner methods build their own
            // parsers for their rows.
            var BoolParser = GetBoolParser(commonRow);
            var DecimalParser = GetDecimalParser(commonRow);

            supportCase.Title = commonRow["CASE_TITLE"].ToString();
            // "HUSBAND" maps to P1 and any other non-empty value to P2; an empty column leaves the
            // default.
            if (commonRow["PETITIONER"].ToString().Length > 0)
            {
                supportCase.Petitioner = commonRow["PETITIONER"].ToString().Equals("HUSBAND") ? supportCase.P1 : supportCase.P2;
            }

            if (commonRow["REPRESENTS"].ToString().Length > 0)
            {
                supportCase.PrimaryClient = commonRow["REPRESENTS"].ToString().Equals("HUSBAND") ? supportCase.P1 : supportCase.P2;
            }
            supportCase.County = commonRow["COUNTY"].ToString();
            supportCase.CourtInfo.CaseNumber = commonRow["FILING_NO"].ToString();
            supportCase.CourtInfo.County = commonRow["COUNTY"].ToString();
            supportCase.Year = int.Parse(commonRow["TAX_YEAR"].ToString());
            
            string note = commonRow["NOTES"].ToString();
            if (!string.IsNullOrEmpty(note))
            {
                AddNote(string.Format("SPTX Itemized Deductions Notes: {0}", note));
            }

            // Both partners get the same joint-filing choice here; PopulatePartner can later
            // override MfjType per partner from FED_FILING.
            p1Settings.MfjType = p2Settings.MfjType = (bool.Parse(commonRow["JOINTLY"].ToString()) ? MfjType.In : MfjType.Out);
            p1Settings.StateMfjType = p2Settings.StateMfjType = (bool.Parse(commonRow["CALJOINTLY"].ToString()) ? MfjType.In : MfjType.Out);
            supportCase.IsRdp = bool.Parse(commonRow["DMSPARTNER"].ToString());         
            // CALCMETHOD 0 maps to enum value 0, and every other number maps to 1.
            supportCase.ChildSupportMethod = (ChildSupportMethod)(int.Parse(commonRow["CALCMETHOD"].ToString()) == 0 ? 0 : 1); 
            supportCase.UserDefinedChildSupportPayment = DecimalParser("C_SUPPORT");
            
            // True makes P2 the child support payer, false makes P1 the payer; spousal support
            // below follows the same pattern with S_TO_WHOMF.
            bool csPayeeIsWife = BoolParser("C_TO_WHOMF");
            supportCase.UserDefinedChildSupportPayer = csPayeeIsWife ? supportCase.P2 : supportCase.P1;
            
            bool ssPayeeIsWife = BoolParser("S_TO_WHOMF");
            supportCase.UserDefinedSpousalSupportPayment = DecimalParser("S_SUPPORT");
            supportCase.UserDefinedSpousalSupportPayer = ssPayeeIsWife ? supportCase.P2 : supportCase.P1;

            // Stored as percentages, so LO_EARNER 40 becomes a multiple of 0.40.
            supportCase.CustomSsLeMultiple = DecimalParser("LO_EARNER") / 100;
            supportCase.CustomSsHeMultiple = DecimalParser("HI_EARNER") / 100;
            // Needs County already set, because several spousal support method codes return the
            // county name.
            supportCase.SpousalSupportMethod = getSpousalSupportMethod(int.Parse(commonRow["SS_METHOD"].ToString()), supportCase);
            
            if (!bool.Parse(commonRow["ADDONMETHD"].ToString()))
            {
                supportCase.ChildCareMethod = ChildCareMethod.Allocate50_50;
            }
            else
            {
                supportCase.ChildCareMethod = ChildCareMethod.AllocatePerFc4061b;
            }

            p1Settings.ExemptionCountMethod =
               p2Settings.ExemptionCountMethod =
               BoolParser("BEST_PE") ? ExemptionCountMethod.Automatic : ExemptionCountMethod.AutomaticForDependents;

            supportCase.SSAdjustmentMethod = bool.Parse(commonRow["FLTSHARES"].ToString()) ?
               SSAdjustmentMethod.FloatingShares : SSAdjustmentMethod.FixedShares;

            // One DEDUCTBLTY flag drives all four deductibility settings and, on the next
            // statement, the taxability setting, so support paid is deductible exactly when
            // support received is taxable.
            p1Settings.MaritalSupportPaidIsDeductible =
                p1Settings.MaritalSupportPaidOtherMarriagesIsDeductible =
                p2Settings.MaritalSupportPaidIsDeductible =
                p2Settings.MaritalSupportPaidOtherMarriagesIsDeductible = bool.Parse(commonRow["DEDUCTBLTY"].ToString()) ? DeductibilityMode.Deductible : DeductibilityMode.Nondeductible;

            p1Settings.MaritalSupportReceivedIsTaxable = p2Settings.MaritalSupportReceivedIsTaxable = bool.Parse(commonRow["DEDUCTBLTY"].ToString()) ? TaxabilityMode.Taxable : TaxabilityMode.Nontaxable;

            // The DMS columns are only parsed for RDP cases, so their values do not matter
            // otherwise.
            if (supportCase.IsRdp)
            {
                p1Settings.DpSupportPaidIsDeductible = p2Settings.DpSupportPaidIsDeductible = bool.Parse(commonRow["DMSDEDCTBL"].ToString()) ? DeductibilityMode.Deductible : DeductibilityMode.Nondeductible;
                p1Settings.DpSupportReceivedIsTaxable = p2Settings.DpSupportReceivedIsTaxable = bool.Parse(commonRow["DMSTAXABLE"].ToString()) ? TaxabilityMode.Taxable : TaxabilityMode.Nontaxable;
            }

            // P1 always comes from the husband tables and P2 from the wife tables. The ATI pass
            // uses the Husband1Renamed and Wife1 rows.
            PopulatePartner(supportCase, supportCase.PrimaryRelationship.Partner1, p1Settings, husbandRow);
            PopulatePartnerATI(supportCase.PrimaryRelationship.Partner1, p1Settings, husbandRow1);
            PopulatePartner(supportCase, supportCase.PrimaryRelationship.Partner2, p2Settings, wifeRow);
            PopulatePartnerATI(supportCase.PrimaryRelationship.Partner2, p2Settings, wifeRow1);
            PopulateChildren(supportCase, husbandRow, wifeRow, childRows);

            bool usesMaxHardship = BoolParser("HRDSHPMETH");            
            supportCase.HardshipMethod = usesMaxHardship ? HardshipMethod.MatchCsPresumed : HardshipMethod.MatchCs;
            bool forceMaxHardship = BoolParser("FORCEMAXHS");
            // Both partners get the same hardship calculation flag.
            supportCase.P1Settings.CalculateHardshipDeduction = supportCase.P2Settings.CalculateHardshipDeduction = forceMaxHardship;

            return supportCase;
        }

        /// <summary>
        /// Copies ten adjustment columns from the partner's second row; each missing column gives a
        /// warning and zero.
        /// </summary>
        private void PopulatePartnerATI(Partner partner, PartnerSettings p2Settings, DataRow dataRow)
        {
            var DecimalParser = GetDecimalParser(dataRow);
            partner.EducatorExpenses = DecimalParser("TICEDU");
            partner.BusinessExpenses = DecimalParser("TICBUS");
            partner.HealthSavingsAccountDeduction = DecimalParser("TICHLTH");
            partner.MovingExpenses = DecimalParser("TICMOV");
            partner.SelfEmployedSep = DecimalParser("TICSEMPL");
            partner.EarlyWithdrawalPenalty = DecimalParser("TICPENAL");
            partner.StudentLoanInterest = DecimalParser("TICSTUD");
            partner.TuitionAndFees = DecimalParser("TICTUIT");
            partner.DomesticProductionDed = DecimalParser("TICDOMES");
            partner.OtherAdjustmentsToIncome = DecimalParser("TICOTHER");
        }

        /// <summary>
        /// Code 1 gives "Formula" and 2 gives "UserSpecified". Codes 0 and 3, and any unknown code,
        /// return the county name; code 3 also turns spousal support off for the case.
        /// </summary>
        string getSpousalSupportMethod(int supportTaxMethod, SupportCase supportCase)
        {
            switch (supportTaxMethod)
            {
                case (0): /*DissoMaster*/
                    return supportCase.County;
                case (1): /*User Forumla*/
                    return "Formula";
                case (2): /*User Specified*/
                    return "UserSpecified";
                case (3): /*None*/
                    supportCase.IncludeSpousalSupport = false;
                    return supportCase.County;
                default:
                    return supportCase.County;
            }
        }

        /// <summary>
        /// Uses the custody detail rows only when their count equals CHILDREN plus HARDKIDS for
        /// both partners. For example, husband 2+0 and wife 1+1 needs exactly 4 custody rows;
        /// otherwise it warns and falls back to creating children from the counts alone.
        /// </summary>
        private void PopulateChildren(SupportCase supportCase, DataRow husband, DataRow wife, DataRow[] children)
        {
            int hChildren = int.Parse(husband["CHILDREN"].ToString());
            int assignedToF = 0;
            int hChildrenAddon = int.Parse(husband["HARDKIDS"].ToString());
            int fChildren = int.Parse(wife["CHILDREN"].ToString());
            int assignedToM = 0;
            int fChildrenAddon = int.Parse(wife["HARDKIDS"].ToString());

            if (hChildren + hChildrenAddon + fChildren + fChildrenAddon != children.Length)
            {
                ImportError("Unable to import children names, birthdate and timeshare from SupporTax.  Instead, the average timeshare for all children was applied to each child. Please change as applicable.");
                PopulateChildren(supportCase, husband, wife);
                return;
            }

            foreach (DataRow csChild in children)
            {
                Child child = new Child()
                {
                    Name = csChild["NAME"].ToString()
                };
                DateTime dob;
                // An unparseable or empty KIDDOB leaves the child's default date of birth.
                if (DateTime.TryParse(csChild["KIDDOB"].ToString(), out dob))
                {
                    child.DateOfBirth = dob;
                }

                // A KIDTYPE of "H" puts the child in a partner's NewRelationship: WIFEPC of 0
                // assigns P1, and any other value assigns P2, with no timeshare set.
                bool inAddonMethodGroup = csChild["KIDTYPE"].ToString().Trim().Equals("H");
                // WIFEPC is a percentage, so 30 becomes 0.30.
                decimal wifePercentTime = decimal.Parse(csChild["WIFEPC"].ToString()) / 100;

                if (inAddonMethodGroup)
                {
                    if (wifePercentTime == decimal.Zero)
                    {
                        supportCase.P1.NewRelationship.AddChild(child);
                        supportCase.ChildSettings[child].Custodian = supportCase.P1;
                    }
                    else
                    {
                        supportCase.P2.NewRelationship.AddChild(child);
                        supportCase.ChildSettings[child].Custodian = supportCase.P2;
                    }
                }
                else
                {
                    decimal timeWithNcp = default(decimal);
                    Partner custodian = null;
                    // Makes P1 the custodian with TimeWithNcp capped at 0.5. WIFEPC 30 gives 0.30,
                    // and assignedToF counts every such assignment.
                    System.Action assignWifeKid = () =>
                    {
                        custodian = supportCase.P1;
                        timeWithNcp = Math.Min(.5m, wifePercentTime);
                        assignedToF++;
                    };

                    // Makes P2 the custodian with TimeWithNcp equal to the husband's share capped
                    // at 0.5, so WIFEPC 80 gives 0.20.
                    System.Action assignHusbKid = () =>
                    {
                        custodian = supportCase.P2;
                        timeWithNcp = Math.Min(1m - wifePercentTime, .5m);
                        assignedToM++;
                    };

                    if (wifePercentTime < .5m)
                    {
                        assignWifeKid();
                    }
                    else if (wifePercentTime > .5m)
                    {
                        assignHusbKid();
                    }
                    else if (assignedToF < hChildren)
                    {
                        assignWifeKid();
                    }
                    else
                    {
                        assignHusbKid();
                    }
                    // The child must be added before its settings are looked up, because
                    // ChildSettings is indexed by the child.
                    supportCase.PrimaryRelationship.AddChild(child);
                    IChildSettings childSetting = supportCase.ChildSettings[child];
                    childSetting.TimeWithNcp = timeWithNcp;
                    childSetting.Custodian = custodian;
                }
            }
            // Expenses are imported after all children exist, because ImportAddon attaches them to
            // the first active child.
            ImportAddon(supportCase, husband, wife);
        }

        void ImportAddon(SupportCase supportCase, DataRow husband, DataRow wife)
        {
            // Keys P1 to the husband row and P2 to the wife row for the dictionary form of
            // ImportAddon.
            ImportAddon(supportCase, new Dictionary<Partner, DataRow> { { supportCase.P1, husband }, { supportCase.P2, wife } });
        }

        /// <summary>
        /// Fallback used when the custody rows do not match the counts: children are generated from
        /// the counts only and get no names or birth dates.
        /// </summary>
        private void PopulateChildren(SupportCase supportCase, DataRow husband, DataRow wife)
        {
            Dictionary<Partner, DataRow> dict = new Dictionary<Partner, DataRow>
           {
               { supportCase.PrimaryRelationship.Partner1, husband }, 
               { supportCase.PrimaryRelationship.Partner2, wife }               
           };

            AddChildren(supportCase, dict);
            ImportAddon(supportCase, dict);
        }

        /// <summary>
        /// For each keyed partner, creates CHILDREN children in the primary relationship with that
        /// partner as custodian. TimeWithNcp is taken from PERCNTTIME on the row of the partner
        /// GetMyPartner returns, divided by 100, so 25 gives 0.25. HARDKIDS children go into the
        /// keyed partner's NewRelationship with only the custodian set.
        /// </summary>
        void AddChildren(SupportCase supportCase, Dictionary<Partner, DataRow> dict)
        {
            foreach (var element in dict)
            {
                int children = int.Parse(element.Value["CHILDREN"].ToString());
                int childrenAddon = int.Parse(element.Value["HARDKIDS"].ToString());

                Partner partner = supportCase.PrimaryRelationship.GetMyPartner(element.Key);
                decimal wifePercentTime = decimal.Parse(dict[partner]["PERCNTTIME"].ToString());

                for (int i = 0; i < children; i++)
                {
                    Child child = supportCase.PrimaryRelationship.AddChild();
                    IChildSettings settings = supportCase.ChildSettings[child];
                    settings.Custodian = element.Key;
                    settings.TimeWithNcp = wifePercentTime / 100;
                }

                for (int i = 0; i < childrenAddon; i++)
                {
                    Child child = element.Key.NewRelationship.AddChild();
                    supportCase.ChildSettings[child].Custodian = element.Key;
                }                
            }
        }

        /// <summary>
        /// For each partner, writes that partner's expense columns onto the first active child of
        /// the primary relationship only; with no active children nothing is imported. Both
        /// partners write to the same child's settings.
        /// </summary>
        private void ImportAddon(SupportCase supportCase, Dictionary<Partner, DataRow> dict)
        {
            foreach (var row in dict.Keys)
            {
                if (supportCase.PrimaryRelationship.ActiveChildren.Count > 0)
                {
                    Child child = (Child)supportCase.PrimaryRelationship.ActiveChildren[0];
                    ChildSettings childSettings = supportCase.ChildSettings[child] as ChildSettings;
                    row.PerChildExpenses[child].ChildCareExpenses = decimal.Parse(dict[row]["CHILDCARE"].ToString());
                    // OTHRHRDSHP has no separate target, so it is added into uninsured health
                    // expenses with a warning whenever it is nonzero.
                    var otherHardship = decimal.Parse(dict[row]["OTHRHRDSHP"].ToString());
                    if (otherHardship != decimal.Zero)
                    {
                        ImportError("Other hardship money imported to uninsured health expense to approximate SupporTax calculation.");
                    }
                    row.PerChildExpenses[child].UninsHealthExpenses = decimal.Parse(dict[row]["UNIHLTHEXP"].ToString()) + otherHardship;
                    row.PerChildExpenses[child].TravelExpenses = decimal.Parse(dict[row]["EDUCATION"].ToString()) + decimal.Parse(dict[row]["VISITATION"].ToString());
                    // When the three itemized add-ons are all zero, TOTCHLDEXP is used as child
                    // care. For example, all zero with TOTCHLDEXP 300 gives child care 300.
                    if (addOnsAreZero(row.PerChildExpenses[child]))
                    {
                        row.PerChildExpenses[child].ChildCareExpenses = decimal.Parse(dict[row]["TOTCHLDEXP"].ToString());
                    }
                    // This setting is on the shared child, so the value from the last partner
                    // iterated replaces the earlier one.
                    childSettings.EnableChildCareCredit = bool.Parse(dict[row]["USECC4TAX"].ToString()) ? CreditQualificationMode.Qualify : CreditQualificationMode.Exclude;
                }
            }
        }

        /// <summary>
        /// True only when child care, uninsured health and travel are all exactly zero.
        /// </summary>
        bool addOnsAreZero(PerChildExpenses perChildExpenses)
        {
            return perChildExpenses.ChildCareExpenses == decimal.Zero &&
                perChildExpenses.UninsHealthExpenses == decimal.Zero &&
                perChildExpenses.TravelExpenses == decimal.Zero;
        }

        /// <summary>
        /// Maps one partner's main row onto the partner and its settings. Several targets
        /// accumulate with +=, so their final value depends on both the statement order and what
        /// the partner already held.
        /// </summary>
        private void PopulatePartner(SupportCase sCase, Partner partner, PartnerSettings pSettings, DataRow dataRow)
        {
            var DecimalParser = GetDecimalParser(dataRow);
            var BoolParser = GetBoolParser(dataRow);
            UnmappedDecimal("STTXADJUST", "DissoMaster uses a state tax adjustment factor", dataRow);
            
            partner.Name = dataRow["NAME"].ToString();
            partner.Wages = DecimalParser("EARNED");
            partner.SelfEmployedIncome = DecimalParser("SELF_EMPL");
            partner.TaxableInterest = DecimalParser("INTRESTINC");
            partner.ShortTermCapitalGain = DecimalParser("STCAPGAIN");
            partner.OtherGains = DecimalParser("BUSNESLOSS");
            partner.RoyaltiesEtcIncome = DecimalParser("ROYALTIES");
            partner.RentalIncome = DecimalParser("RENTAL");
            partner.MiscTaxableIncome += DecimalParser("RETIREINC2");
            partner.UnemploymentCompensation = DecimalParser("UNEMPCOMP");
            partner.NonqualifiedDividends = DecimalParser("NQDIV_INC");
            partner.MiscTaxableIncome += DecimalParser("OTHER_INC");
            // FED_NOL is stored negated, so 5000 becomes -5000. The state figure is FED_NOL minus
            // ST_NOL, so 5000 and 3000 give 2000.
            partner.OperatingLosses = -1 * DecimalParser("FED_NOL");
            partner.CaNetOperatingLoss = (DecimalParser("FED_NOL") - DecimalParser("ST_NOL"));

            // UNEARNED acts as a lump-sum fallback, taken only when every itemized unearned field
            // is zero. That includes MiscTaxableIncome, which by now holds RETIREINC2 and
            // OTHER_INC.
            if (UnearnedIncomeFieldsAreZero(partner))
            {
                partner.MiscTaxableIncome += DecimalParser("UNEARNED");
            }
            partner.MiscNonTaxableIncome = DecimalParser("TAXFREE");
            partner.MiscNonTaxableIncome += DecimalParser("ST_TAXCRED");
            partner.MiscNonTaxableIncome += DecimalParser("FED_TAXCRD");
            partner.SocialSecurityBenefits = DecimalParser("RETIRE_INC");

            // Each imputed amount is routed by its flag: earned income goes to wages when its flag
            // is set and to non-taxable income otherwise.
            bool impWage = BoolParser("IMPEARNDTX");
            decimal impearnd = DecimalParser("IMPEARND");
            (impWage ? new System.Action<decimal>(delegate(decimal x) { partner.Wages += x; }) : new System.Action<decimal>(delegate(decimal x) { partner.MiscNonTaxableIncome += x; }))(impearnd);
            
            // Imputed self-employment income goes to self-employed income when flagged, and
            // otherwise counts only as imputed income for child support.
            bool impSe = BoolParser("IMPSLFEMTX");
            decimal impselfemp = DecimalParser("IMPSELFEMP");
            (impSe ? new System.Action<decimal>(delegate(decimal x) { partner.SelfEmployedIncome += x; }) : new System.Action<decimal>(delegate(decimal x) { partner.ImputedIncomeForCs += x; }))(impselfemp);
            
            // Imputed asset income goes to taxable income when flagged, and otherwise counts only
            // as imputed income for child support.
            bool impAsses = BoolParser("IMPASSTSTX");
            decimal impAssets = DecimalParser("IMPASSETS");
            (impAsses ? new System.Action<decimal>(delegate(decimal x) { partner.MiscTaxableIncome += x; }) : new System.Action<decimal>(delegate(decimal x) { partner.ImputedIncomeForCs += x; }))(impAssets);
            
            decimal imprent = DecimalParser("IMPRENTAL");
            partner.ImputedIncomeForCs += imprent;
            // IMPUTEDRTL is added only when all four specific imputed amounts are zero, so it
            // cannot double-count them.
            if (imprent == decimal.Zero && impAssets == decimal.Zero && impselfemp == decimal.Zero && impearnd == decimal.Zero)
            {
                partner.ImputedIncomeForCs += DecimalParser("IMPUTEDRTL");            
            }

            partner.ImputedIncomeForCs += DecimalParser("NEW_MATE");
            partner.LongTermCapitalGain = DecimalParser("LTCAPGAIN");
            partner.QualifiedDividends = DecimalParser("DIV_INCOME");
            partner.ChildSupportOutReceived = DecimalParser("CSORAID");
            partner.RequiredUnionDues = DecimalParser("UNION_DUES");
            partner.JobRelatedExpenses = DecimalParser("JOBEXPENSE");
            partner.MandatoryRetirementContributions = DecimalParser("RETIRE_DED");
            partner.SelfEmployedHealthInsuranceDeduction = DecimalParser("HEALTH_INS");
            partner.ChildSupportOutPaid = DecimalParser("OTHER_CS");
            partner.MaritalSupportOutPaid = DecimalParser("OTHER_SS");

            // The columns are inverted: a true value means the item is excluded.
            pSettings.IncludeSocialSecurity = !bool.Parse(dataRow["ESOCSECDED"].ToString());
            pSettings.IncludeMedicare = !bool.Parse(dataRow["EMCAREDED"].ToString());
            pSettings.IncludeCasdi = !bool.Parse(dataRow["ESDIDED"].ToString());
            pSettings.IncludeSet = !bool.Parse(dataRow["ESETAXDED"].ToString());

            // FED_FILING 2 and 4 both mean married filing separately, with 2 setting MfjType In
            // and 4 setting Out. This replaces the case-wide JOINTLY value for this partner. Every
            // other code is cast straight to FilingStatus.
            int feFilingType = int.Parse(dataRow["FED_FILING"].ToString());
            if (feFilingType == 2 || feFilingType == 4)
            {
                pSettings.FederalTaxSettings.FilingStatus = FilingStatus.MarriedFilingSeparate;
                pSettings.MfjType = feFilingType == 2 ? MfjType.In : MfjType.Out;
            }
            else
            {
                pSettings.FederalTaxSettings.FilingStatus = (FilingStatus)int.Parse(dataRow["FED_FILING"].ToString());
            }

            pSettings.StateFilingStatus = (FilingStatus)int.Parse(dataRow["CAL_FILING"].ToString());
            pSettings.UserExemptions.Personal = int.Parse(dataRow["EXEMPTIONS"].ToString());
            DecimalParser("CCEXPENSES");
            pSettings.UserExemptions.CccKids = int.Parse(dataRow["CC_NUMBER"].ToString());
            pSettings.UserExemptions.EicKids = int.Parse(dataRow["EIC_KIDS"].ToString());
            pSettings.UserExemptions.CtcKids = int.Parse(dataRow["TAXCRDKIDS"].ToString());
            
            partner.IraDeduction = DecimalParser("IRA");
            bool.Parse(dataRow["IRA_DEDUCT"].ToString());
            pSettings.IncludeRentCredit = bool.Parse(dataRow["RENTERSCRD"].ToString());
            // Read before the deduction method so the "estimated" warning can show the amount that
            // was skipped.
            decimal est_itemized = DecimalParser("EST_TXDED");
            
            pSettings.DeductionMethod = setDeductionMethod(int.Parse(dataRow["DED_METH"].ToString()), delegate(string s)
            {
                if (s.Equals("estimated"))
                {                   
                    ImportError(string.Format("DissoMaster does not calculate estimated deductions. Your estimated deduction of {0:C0} not imported.", est_itemized));
                }
                else if (s.Equals("average"))
                {
                    ImportError("DissoMaster does not calculate average deductions. Your deductions have been automatically calculated by DissoMaster. You can manually choose itemized or standard on the Taxes tab.");
                }

            });

            // CAL_TAX 0 gives a warning and 2 sets the state tax multiplier from CAL_ADJ as a
            // percentage, so 110 gives 1.1. Any other code leaves the multiplier unchanged.
            int caTaxMethod = int.Parse(dataRow["CAL_TAX"].ToString());
            if (caTaxMethod == 0)
            {
                ImportError("STINCTXSTR", "state tax entry. In addition to calculating state tax, DissoMaster supports state tax factors instead of user-entered state tax.");
            }
            if (caTaxMethod == 2)
            {
                pSettings.StateTaxMultiplier = (double)(double)(DecimalParser("CAL_ADJ") / 100);
            }

            // The new-spouse columns fill Partner2 of this partner's NewRelationship.
            partner.NewRelationship.Partner2.Wages = DecimalParser("NS_EARNED");
            partner.NewRelationship.Partner2.MiscTaxableIncome += DecimalParser("NS_UNEARND");
            partner.NewRelationship.Partner2.MiscNonTaxableIncome = DecimalParser("NS_TAXFREE");
            partner.NewRelationship.Partner2.SelfEmployedIncome = DecimalParser("NS_SE_INC");
            partner.NewRelationship.Partner2.SocialSecurityBenefits = DecimalParser("NS_RET_INC");
            
            // NS_TOT_INC is used as wages only when the detail fields leave the new spouse's
            // GrossIncome at zero.
            if (partner.NewRelationship.Partner2.GrossIncome == decimal.Zero)
            {
                partner.NewRelationship.Partner2.Wages = DecimalParser("NS_TOT_INC");
            }
            // Only the flag is stored, so the birth date is set to exactly 65 years before the day
            // of import. When the flag is false the date is left unchanged.
            if (bool.Parse(dataRow["OVER65"].ToString()))
            {
                partner.DateOfBirth = DateTime.Now.Date.AddYears(-65);
            }

            partner.Blind = bool.Parse(dataRow["BLIND"].ToString());
               

            if (bool.Parse(dataRow["NS_OVER65"].ToString()))
            {
                partner.NewRelationship.Partner2.DateOfBirth = DateTime.Now.Date.AddYears(-65);
            }
           
            partner.NewRelationship.Partner2.Blind = bool.Parse(dataRow["NS_BLIND"].ToString());

            partner.DeductibleInterestExpense = DecimalParser("INTRSTPAID");
            partner.MedicalExpenses = DecimalParser("MEDICAL");
            partner.CharitableContributions = DecimalParser("CONTRIB");
            partner.PropertyTax = DecimalParser("PROP_TAXES");
            partner.MiscellaneuosItemizedDeductions = DecimalParser("MISC_TXDED");
            AddNote(dataRow["MISC_TXNOT"].ToString());
            partner.AmtMortgageInterestAjustment = DecimalParser("AMTINTREST");
            partner.AmtPrivateActivityBondInterest = DecimalParser("AMTPRBONDS");
            partner.AmtInvestmentInterestExpense = DecimalParser("AMTINVEST");
            partner.AmtPost1986Depreciation = DecimalParser("AMTDEPREC");
            partner.AmtOtherAdjustments = DecimalParser("AMTADJGL");
            partner.AmtExcerciseOfIso = DecimalParser("AMTINCENT");
            partner.AmtPassiveActivities = DecimalParser("AMTPASSIVE");
            partner.AmtEstatesAndTrusts = DecimalParser("AMTTRUSTS");
            // AMTOTHER is added on top of AMTADJGL in the same field.
            partner.AmtOtherAdjustments += DecimalParser("AMTOTHER");
            partner.CaAmtIncomeExclusion = DecimalParser("AMTEXCL");
            // Both loss figures are stored negated, as with FED_NOL above.
            partner.AmtNetOperatingLossDeduction = -DecimalParser("AMT_FEDNOL");
            partner.CaAmtNetOperatingLoss = -DecimalParser("AMT_STNOL");

            partner.CaStateSalesTaxPaid = DecimalParser("SALESTAX") + DecimalParser("BIGTICKET");
        }

        /// <summary>
        /// Code 0 gives Standard and 2 gives Itemized. Code 1 gives Itemized and calls onErr with
        /// "estimated"; code 3 gives Automatic and calls onErr with "average". Any other code
        /// throws NotImplementedException, which drops the case in CreateSupportCases.
        /// </summary>
        private DeductionMethod setDeductionMethod(int stxDeduction, System.Action<string> onErr)
        {
            switch (stxDeduction)
            {
                case 0:
                    return DeductionMethod.Standard;
                case 1:
                    onErr("estimated");
                    return DeductionMethod.Itemized;
                case 2:
                    return DeductionMethod.Itemized;
                case 3:
                    onErr("average");
                    return DeductionMethod.Automatic;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Warns when the named column holds any non-empty text.
        /// </summary>
        private void UnmappedString(string p, string p_2, DataRow dataRow)
        {
            if (dataRow[p].ToString().Length != 0)
            {
                ImportError(p, p_2);
            }
        }

        /// <summary>
        /// The amounts are read into the list at call time; any nonzero one returns false.
        /// </summary>
        private bool UnearnedIncomeFieldsAreZero(Partner partner)
        {
            foreach (var amt in new List<decimal>
            {
                partner.TaxableInterest, partner.ShortTermCapitalGain, partner.OtherGains, 
                partner.RoyaltiesEtcIncome, partner.RentalIncome, partner.OperatingLosses, 
                partner.CaNetOperatingLoss, partner.UnemploymentCompensation, 
                partner.NonqualifiedDividends, partner.MiscTaxableIncome,
            })
            {
                if (amt != decimal.Zero)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Parses the column directly rather than through a tolerant parser, so a missing column
        /// throws ArgumentException and an empty value throws FormatException. Either drops the
        /// case.
        /// </summary>
        private void UnmappedDecimal(string key, string desc, DataRow row)
        {
            if (decimal.Parse(row[key].ToString()) != 0.0M)
            {
                ImportError(key, desc);
            }
        }


        /// <summary>
        /// With no handler attached the warning is dropped.
        /// </summary>
        void ImportError(string msg)
        {
            if (OnImportError != null)
            {
                OnImportError(msg);
            }
        }

        /// <summary>
        /// The message text is built from the description alone, with a leading space.
        /// </summary>
        void ImportError(string field, string description)
        {
            ImportError(string.Format(" Unable to import {0}.", description));
        }

        void AddNote(string note)
        {
            if (OnAddNote != null)
            {
                OnAddNote(note);
            }
        }

        void FatalError(Exception ex)
        {
            if (OnFatalError != null)
            {
                OnFatalError(ex);
            }            
        }

        /// <summary>
        /// Re-points the instance at dbPath, which makes a new temp copy, then lists the title and
        /// ID of every Common row. All tables are read in full even though only Common is used.
        /// </summary>
        public SupportTaxRecordInfo[] GetAllCases(string dbPath)
        {
            DbPath = dbPath;
            DataSet ds = RetrieveDataSet();
            List<SupportTaxRecordInfo> caseList = new List<SupportTaxRecordInfo>();
            foreach (DataRow commonRow in ds.Tables[ResolveTableName(SupportTaxTable.Common)].Rows)
            {
                caseList.Add(new SupportTaxRecordInfo()
                {
                    Title = commonRow["CASE_TITLE"].ToString(),
                    ID = commonRow["CASE_ID"].ToString()
                });
            }
            return caseList.ToArray();
        }

        /// <summary>
        /// The result depends on the current DataBaseSource, so the same enum value names a
        /// different file for export archives and for database directories.
        /// </summary>
        public string ResolveTableName(SupportTaxTable supportTaxTable)
        {
            return TableNames[DataBaseSource][supportTaxTable];
        }

        /// <summary>
        /// Builds the requested cases (all when p is null) and writes each one as XML to outputDir
        /// under its cleaned-up title. FileMode.Create overwrites, so two cases whose titles clean
        /// up to the same name leave only the later file. Only messages whose trimmed Code equals
        /// "SupportTaxImportError" are returned.
        /// </summary>
        public List<SupportCaseMessage> ImportCasesToDirectory(List<SupportTaxRecordInfo> p, string outputDir)
        {
            List<SupportCaseMessage> importMessages = new List<SupportCaseMessage>();

            foreach (SupportCase sCase in CreateSupportCases(p))
            {
                List<SupportCaseMessage> importMessageBuffer = new List<SupportCaseMessage>();
                importMessageBuffer.AddRange(sCase.Messages.FindAll(x => { return Object.Equals(x.Code.Trim(), "SupportTaxImportError"); }));
                importMessages.AddRange(importMessageBuffer);                

                string caseName = MakeValidFileName(sCase.Title);                
                
                using (FileStream outputStream = new FileStream(
                    Path.Combine(outputDir, caseName),
                    FileMode.Create, FileAccess.Write))
                {
                    var xmlWriter = new CaseXmlWriter(outputStream);
                    xmlWriter.WriteCase(sCase);
                }
            }

            return importMessages;
        }

        /// <summary>
        /// Drops every character invalid in file names and appends ".dm", so "A/B v C" becomes "AB
        /// v C.dm" and an empty title gives ".dm".
        /// </summary>
        private string MakeValidFileName(string name)
        {
            StringBuilder sb = new StringBuilder();

            char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
            foreach (char c in name)
            {
                if (Array.IndexOf(invalidFileNameChars, c) < 0)
                {
                    sb.Append(c);
                }
            }
            sb.Append(".dm");
            return sb.ToString();
        }

        /// <summary>
        /// Closes the connection only; the temp directories made by DbPath stay on disk.
        /// </summary>
        public void Dispose()
        {
            CloseConnection();
        }
    }
}
