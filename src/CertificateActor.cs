/*
 * Holds an Id and an Actor string; CertificateBase exposes a collection of these as Actors.
 */
using System;

namespace RalleTro.WELTERIX.Common {
    public class CertificateActor {
        public String Id {
            get;
            set;
        }

        public String Actor{
            get;
            set;
        }
    }
}
