/*
 * Accumulates errors of type T; the result is valid exactly when no error has been added.
 */
using System.Collections.Generic;
using System.Linq;

namespace RalleTro.WELTERIX.Common.Validation
{
    public class ProcessingResult<T> : IProcessingResult<T>
    {
        private readonly IList<T> _errors = new List<T>();

        public bool IsValid
        {
            get { return !_errors.Any(); }
        }

        public IEnumerable<T> Errors
        {
            get { return _errors; }
        }

        /// <summary>
        /// Internal, so only code in this assembly, such as the rule processors, can add errors.
        /// </summary>
        internal void AddError(T error)
        {
            _errors.Add(error);
        }
    }
}
