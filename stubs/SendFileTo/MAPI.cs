// Stand-in for the MAPI mail host (Simple MAPI's MAPISendMail with a dialog): there is no mail
// client to hand the message to here, so the message is written as an .eml file (RFC 5322 with
// MIME attachments) into the temporary folder and the user is told where it is.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SendFileTo
{
    public class MAPI
    {
        private readonly List<string> mAttachments = new List<string>();

        /// <summary>Adds a file to send with the message.</summary>
        public bool AddAttachment(string strAttachmentFileName)
        {
            mAttachments.Add(strAttachmentFileName);
            return true;
        }

        /// <summary>Writes the message with its attachments to an .eml file and shows where it is.</summary>
        public int SendMailPopup(string strSubject, string strBody)
        {
            string path = Path.Combine(Path.GetTempPath(), MakeFileName(strSubject) + ".eml");
            File.WriteAllText(path, BuildMessage(strSubject, strBody), Encoding.ASCII);
            MessageBox.Show(string.Format("No mail program is available. The message was saved as\n{0}", path),
                "Send case", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return 0;
        }

        private static string MakeFileName(string subject)
        {
            string name = string.IsNullOrEmpty(subject) ? "case" : subject;
            foreach (char c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
            return name;
        }

        /// <summary>The message as MIME text: the body, then each attachment in base64.</summary>
        private string BuildMessage(string subject, string body)
        {
            string boundary = "----=_Part_" + Guid.NewGuid().ToString("N");
            var sb = new StringBuilder();
            sb.Append("Subject: ").Append(subject ?? string.Empty).Append("\r\n");
            sb.Append("MIME-Version: 1.0\r\n");
            sb.Append("Content-Type: multipart/mixed; boundary=\"").Append(boundary).Append("\"\r\n\r\n");
            sb.Append("--").Append(boundary).Append("\r\n");
            sb.Append("Content-Type: text/plain; charset=utf-8\r\nContent-Transfer-Encoding: base64\r\n\r\n");
            sb.Append(Convert.ToBase64String(Encoding.UTF8.GetBytes(body ?? string.Empty), Base64FormattingOptions.InsertLineBreaks)).Append("\r\n");
            foreach (string file in mAttachments)
            {
                if (!File.Exists(file)) continue;
                string name = Path.GetFileName(file);
                sb.Append("--").Append(boundary).Append("\r\n");
                sb.Append("Content-Type: application/octet-stream; name=\"").Append(name).Append("\"\r\n");
                sb.Append("Content-Transfer-Encoding: base64\r\n");
                sb.Append("Content-Disposition: attachment; filename=\"").Append(name).Append("\"\r\n\r\n");
                sb.Append(Convert.ToBase64String(File.ReadAllBytes(file), Base64FormattingOptions.InsertLineBreaks)).Append("\r\n");
            }
            sb.Append("--").Append(boundary).Append("--\r\n");
            return sb.ToString();
        }
    }
}
