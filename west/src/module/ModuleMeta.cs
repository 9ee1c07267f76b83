/*
 * Describes one module's user-interface folder for a jurisdiction and builds file URLs to its
 * pages. The constructor resolves the jurisdiction, lists the skin folders under the UI base path
 * and picks a default skin. The URL methods then join that path, a skin name and a page name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NLog;
using west.tax;

namespace west.module
{
    public class ModuleMeta
    {
        private static Logger mLogger = LogManager.GetCurrentClassLogger();

        private string mModulePath;
        private string mUiBasePath;

        private Jurisdiction mJuris = Jurisdiction.CA;

        private List<string> mSkins = new List<string>();
        private string mDefaultSkin = "";

        public ModuleMeta()
        {
        }

        public ModuleMeta(string modulePath, string uiBasePath, string jurisStr)
        {
            mModulePath = modulePath;
            // The case-insensitive parse sits outside the try block, so an unknown jurisdiction
            // string throws from the constructor.
            mJuris = (Jurisdiction)Enum.Parse(typeof(Jurisdiction), jurisStr, true);
            // UI files live under a subfolder named after the parsed jurisdiction.
            mUiBasePath = Path.Combine(uiBasePath, mJuris.ToString());

            // A missing folder, or an empty skin list where mSkins[0] throws, lands in the catch
            // and leaves DefaultSkin as an empty string. With folders present, default is
            // preferred, then Default, then whichever folder GetDirectories listed first.
            try
            {
                // each directory is a skin
                string[] dirs = Directory.GetDirectories(mUiBasePath);

                foreach (string d in dirs)
                {
                    string skinName = Path.GetFileName(d);
                    mSkins.Add(skinName);
                }

                // default skin
                if (mSkins.Contains("default"))
                    mDefaultSkin = "default";
                else
                    if (mSkins.Contains("Default"))
                    mDefaultSkin = "Default";
                else
                    mDefaultSkin = mSkins[0];
            }
            catch (Exception x)
            {
                mLogger.Error(x, "While getting module skins: {0}: {1}", x.Message, x.StackTrace);
            }
        }

        public Jurisdiction Juris { get { return mJuris; } set { mJuris = value; } }

        public string ModulePath { get { return mModulePath; } set { mModulePath = value; } }

        public string DefaultSkin { get { return mDefaultSkin; } }


        /// <summary>
        /// Exposes the live skin list, so changes made by callers affect this instance.
        /// </summary>
        public List<string> Themes { get { return mSkins; } }
        public string BaseUrl { get { return "file:///" + mUiBasePath; } }
        public string GetSkinBaseUrl(string skinName)
        {
            // Appends a backslash so that a page name can be concatenated; for skin blue the base
            // ends in blue\, and GetSkinMainUrl then ends in blue\main.html.
            return "file:///" + Path.Combine(mUiBasePath, String.Format("{0}\\",skinName));
        }

        public string GetSkinUrl(string skinName, string pageName)
        {
            return GetSkinBaseUrl(skinName) + pageName;
        }

        public string GetSkinMainUrl(string skinName)
        {
            return GetSkinUrl(skinName, "main.html");
        }

        public string DefaultMainUrl { get { return GetSkinUrl(mDefaultSkin, "main.html"); } }
    }
}
