/*
 * Writes a PropertyCase to XML and reads it back, using one XmlSerializer per instance. Save
 * writes the case passed to the constructor, to the path held in filename. SaveAs sets that path
 * first. Open records the path and returns the case it reads, but does not store that case in the
 * field.
 */
using Propertizer.Domain;
using System;
using System.IO;
using System.Xml.Serialization;

namespace Propertizer.Applications.Helpers
{
    public class PropertizerFile
    {
        PropertyCase propertyCase;
        XmlSerializer serializerObj;
        string filename;

        public PropertizerFile()
        {
            serializerObj = new XmlSerializer(typeof(PropertyCase));
        }

        public PropertizerFile(PropertyCase theCase) : this()
        {
            propertyCase = theCase;
        }

        public string Filename {
            get { return filename; }
            set { filename = value; }
        }

        /// <summary>
        /// Errors while writing are printed to the console and then rethrown to the caller.
        /// </summary>
        public void Save()
        {
            try
            {
                // A StreamWriter given a path creates the file, or overwrites it if it exists.
                TextWriter writer = new StreamWriter(filename);
                serializerObj.Serialize(writer, propertyCase);
                writer.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }

        public void SaveAs(string file)
        {
            Filename = file;
            Save();
        }
        public PropertyCase Open(string fileLocation)
        {
            filename = fileLocation;
            // FileShare.Read lets other readers open the file while it is being deserialized.
            var fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
            var propertyCase = (PropertyCase)serializerObj.Deserialize(fs);
            fs.Close();
            return propertyCase;
        }
    }
}
