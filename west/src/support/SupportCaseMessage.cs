/*
 * A message with a level and a code, parsed from and printed as "level:code:message". It defaults
 * to code "gen" and Info level.
 */
using System;
using west.util;

namespace west.support {
    [Serializable]
    public class SupportCaseMessage {
        private string mCode = "gen";
        private SuppCaseMsgLevel mLevel = SuppCaseMsgLevel.Info;
        private string mMessage = "";

        public SupportCaseMessage() { }

        /// <summary>
        /// One part is the message alone. Two parts give level and message, keeping the default
        /// code. Three or more give level, code and the rest rejoined with colons, so "L:c:a:b"
        /// yields message "a:b". A text with one colon, such as "Note: x", is read as level "Note"
        /// and message " x". A null msg throws at Split.
        /// </summary>
        public SupportCaseMessage(string msg) {
            string[] parts = msg.Split(':');
            string message = null;
            string code = null;
            string level = null;
            if (parts.Length == 1) {
                message = parts[0];
            } else if (parts.Length == 2) {
                message = parts[1];
                level = parts[0];
            } else if (parts.Length >= 3) {
                for (int i = 2; i < parts.Length; i++) {
                    message += (i > 2 ? ":" : "") + parts[i];
                }

                code = parts[1];
                level = parts[0];
            }

            Message = message;
            if (code != null) {
                mCode = code;
            }

            if (level != null) {
                try {
                    // A level that fails to parse keeps the Info default.
                    mLevel = StringEnumerator<SuppCaseMsgLevel>.Parse(level);
                } catch (Exception) {
                    // do nothing.  The defaults are in member variables above.
                }
            }
        }

        public string Code {
            get { return mCode; }
            set { mCode = value; }
        }

        public SuppCaseMsgLevel Level {
            get { return mLevel; }
            set { mLevel = value; }
        }

        public string Message {
            get { return mMessage; }
            set { mMessage = value; }
        }

        public override string ToString() { return $"{Level.ToString()}:{Code}:{Message}"; }
    }
}
