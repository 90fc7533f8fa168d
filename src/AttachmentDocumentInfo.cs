/*
 * Serializable holder of two strings, Knd and Version, for an attachment document.
 */
using System;


namespace RalleTro.WELTERIX.Common
{
    [Serializable]
    public class AttachmentDocumentInfo
    {
        public string Knd { get; set; }
        public string Version { get; set; }
    }
}
