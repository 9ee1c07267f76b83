/*
 * Finds plugin assemblies by file name in a directory, loads them and registers the calculator
 * types they export. LoadModules runs the tax pass before the support pass over the same
 * directory, by default the folder that holds the executing assembly. The tax pass registers
 * TaxCalculator subclasses with TaxCalculator. The support pass registers one
 * GdlSupportCalculatorBase subclass per assembly with GdlSupportCalculatorFactory and records its
 * metadata in the shared LoadedModules table, keyed by Jurisdiction. A failure in one file is
 * logged and the loop moves on to the next file.
 */
using System;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Text.RegularExpressions;

using NLog;
using west.tax;
using west.support.state;

namespace west.module {
    public sealed class Modules {

        static NLog.Logger mLogger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Keyed by Jurisdiction; loading a second module for the same jurisdiction overwrites the
        /// earlier entry.
        /// </summary>
        public static Hashtable LoadedModules = new Hashtable();

        public static readonly String TaxModulePattern = "west.tax.*.dll";
        /// <summary>
        /// Captures the segment between the prefix and .dll, so west.tax.ca.dll gives juris = ca;
        /// names with further dots in that segment do not match.
        /// </summary>
        public static Regex TaxModuleRe = new Regex(@"^west\.tax\.(?<juris>[^\.]+)\.dll$", RegexOptions.IgnoreCase);

        public static readonly String SupportCalcModulePattern = "west.support.state.*.dll";
        public static Regex SupportCalcModuleRe = new Regex(@"^west\.support\.state\.(?<state>[^\.]+)\.dll$", RegexOptions.IgnoreCase);

        public static String ModuleDirectory {
            get {
                // CodeBase is a URI, so it is parsed and its LocalPath is taken before the
                // directory is extracted.
                System.Uri uri = new System.Uri(Assembly.GetExecutingAssembly().CodeBase);
                string path = Path.GetDirectoryName(uri.LocalPath);
                return path;
            }
        }

        public static void LoadModules() {
            LoadModules(ModuleDirectory);
        }

        public static void LoadModules(string modDir) {
            LoadTaxModules(modDir);
            LoadSupportModules(modDir);
        }

        private static void LoadSupportModules(string modDir) {
            String[] potential_modules = Directory.GetFiles(modDir, SupportCalcModulePattern);
            foreach (string filename in potential_modules) {
                try {
                    mLogger.Info("Loading state guideline support module assembly {0}", filename);
                    Assembly asm = Assembly.LoadFile(filename);
                    Type[] types = asm.GetExportedTypes();
                    foreach (Type type in types) {
                        if (type.IsSubclassOf(typeof(GdlSupportCalculatorBase))) {
                            string shortFilename = Path.GetFileName(filename);
                            // For example, west.support.state.NY.dll gives ny, and Enum.Parse
                            // ignores case. If the name does not match the regex, the group value
                            // is empty, Enum.Parse throws, and the outer catch logs the error and
                            // skips the file.
                            string stateStr = SupportCalcModuleRe.Match(shortFilename).Groups["state"].Value.ToLower();
                            Jurisdiction j = (Jurisdiction)Enum.Parse(typeof(Jurisdiction), stateStr, true);
                            // The metadata points at a ui subfolder next to the assembly file.
                            LoadedModules[j] = new ModuleMeta(filename, Path.Combine(Path.GetDirectoryName(filename), "ui"), stateStr);
                            mLogger.Info("Registering {0} state guideline support calculator", stateStr);
                            GdlSupportCalculatorFactory.Register(j, type);
                            // Only the first matching type per assembly is registered; later types
                            // are neither registered nor logged.
                            break;
                        }
                        mLogger.Info("Skipping type {0} in module {1}. It is not derived from west.support.state.GdlSupportCalculator", type.Name, filename);
                    }
                } catch (Exception e) {
                    mLogger.Error(e, "Exception while loading module file, {0} \n {1}, {2}", filename, e.Message, e.StackTrace);
                }
            }
        }

        // Load all tax modules we can.
        private static void LoadTaxModules(String modDir) {
            String[] potential_modules = Directory.GetFiles(modDir, TaxModulePattern);
            foreach (string filename in potential_modules) {
                try {
                    string shortFilename = Path.GetFileName(filename);
                    Match taxModuleMatchObj = TaxModuleRe.Match(shortFilename);
                    mLogger.Info("Loading tax module assembly {0}", filename);
                    Assembly asm = Assembly.LoadFile(filename);
                    Type[] types = asm.GetExportedTypes();

                    foreach (Type type in types) {
                        if (type.IsSubclassOf(typeof(TaxCalculator))) {
                            try {
                                object[] attrs = type.GetCustomAttributes(typeof(TaxCalculatorAttribute), true);
                                // A type is registered only if the first attribute found is
                                // exactly TaxCalculatorAttribute and not a subclass of it.
                                if (attrs.Length > 0 && attrs[0].GetType() == typeof(TaxCalculatorAttribute)) {
                                    TaxCalculatorAttribute att = (TaxCalculatorAttribute)attrs[0];
                                    TaxCalculator.RegisterTaxCalculator(type);
                                }
                            } catch (IndexOutOfRangeException ioore) {
                                mLogger.Info("Skipping abstract base type {0} due to {1}.", type.Name, ioore.Message);
                            } catch (InvalidCastException ice) {
                                mLogger.Info("Skipping type {0}. It is not derived from TaxCalculatorAttribute.", ice.Source);
                            }
                        }
                    }
                } catch (Exception e) {
                    mLogger.Error(e, "Exception while loading module file, {0} \n {1}, {2}", filename, e.Message, e.StackTrace);
                }
            }
        }


    }
}
