/*
 * Pairs an attorney with a client and a representation type. It keeps only the client's Id, not
 * the Partner object.
 */
using System;

namespace west.support {
    [Serializable]
    public class LegalRepresentation {
        private Attorney mAttorney;
        private string mClientId;
        private LegalRepresentationType mRepType;

        public LegalRepresentation(Attorney atty) { mAttorney = atty; }

        /// <summary>
        /// Reads p.Id immediately, so a null partner throws here.
        /// </summary>
        public LegalRepresentation(Attorney atty, Partner p) {
            mAttorney = atty;
            mClientId = p.Id;
        }

        public LegalRepresentation(Attorney atty, Partner p, LegalRepresentationType t) {
            mAttorney = atty;
            mClientId = p.Id;
            mRepType = t;
        }

        public Attorney Attorney {
            get { return mAttorney; }
            set { mAttorney = value; }
        }

        public string ClientId {
            get { return mClientId; }
            set { mClientId = value; }
        }

        /// <summary>
        /// Write-only: it stores just the partner's Id, so the value is read back through ClientId.
        /// </summary>
        public Partner Client { set { mClientId = value.Id; } }

        public LegalRepresentationType RepType {
            get { return mRepType; }
            set { mRepType = value; }
        }
    }
}
