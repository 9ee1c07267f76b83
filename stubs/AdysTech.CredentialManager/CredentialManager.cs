// Stand-in for AdysTech.CredentialManager (the Windows credential store wrapper): only the two calls
// the credential handlers make. Credentials are kept in a file in the user's application-data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace AdysTech.CredentialManager
{
    public enum CredentialType
    {
        Generic = 1
    }

    public static class CredentialManager
    {
        static readonly object sync = new object();

        static string StoreFile
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CredentialStore");
                Directory.CreateDirectory(folder);
                return Path.Combine(folder, "credentials.txt");
            }
        }

        /// <summary>
        /// Returns the credential saved under target with the given type, or null when there is none.
        /// </summary>
        public static NetworkCredential GetCredentials(string target, CredentialType type)
        {
            lock (sync)
            {
                string[] entry;
                return Load().TryGetValue(Id(target, type), out entry) ? new NetworkCredential(entry[0], entry[1]) : null;
            }
        }

        /// <summary>
        /// Saves the credential under target, replacing one saved there before.
        /// </summary>
        public static bool SaveCredentials(string target, NetworkCredential credential, CredentialType type, bool allowNullPassword)
        {
            if (string.IsNullOrEmpty(target))
                throw new ArgumentNullException(nameof(target));
            if (credential == null)
                throw new ArgumentNullException(nameof(credential));
            if (!allowNullPassword && string.IsNullOrEmpty(credential.Password))
                throw new ArgumentNullException("credential.Password");
            lock (sync)
            {
                var store = Load();
                store[Id(target, type)] = new[] { credential.UserName ?? string.Empty, credential.Password ?? string.Empty };
                var lines = new List<string>();
                foreach (var pair in store)
                    lines.Add(Encode(pair.Key) + "\t" + Encode(pair.Value[0]) + "\t" + Encode(pair.Value[1]));
                File.WriteAllLines(StoreFile, lines);
            }
            return true;
        }

        static string Id(string target, CredentialType type) => type + ":" + target;

        static Dictionary<string, string[]> Load()
        {
            var store = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(StoreFile))
                return store;
            foreach (string line in File.ReadAllLines(StoreFile))
            {
                string[] fields = line.Split('\t');
                if (fields.Length == 3)
                    store[Decode(fields[0])] = new[] { Decode(fields[1]), Decode(fields[2]) };
            }
            return store;
        }

        static string Encode(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        static string Decode(string text) => Encoding.UTF8.GetString(Convert.FromBase64String(text));
    }
}
