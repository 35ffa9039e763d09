/*
 * Immutable outcome of a validation. Errors and warnings are copied into read-only lists, and null
 * inputs become empty lists. Ok is true whenever there are no errors, whatever the warnings hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelmeVio.Domain.Validation
{
    public class ValidationResult
    {
        public ValidationResult(IEnumerable<string> errors = null, IEnumerable<string> warnings = null)
        {
            Errors = new List<string>(errors ?? new List<string>()).AsReadOnly();
            Warnings = new List<string>(warnings ?? new List<string>()).AsReadOnly();
        }

        public bool Ok
        {
            get
            {
                return Errors.Count == 0;
            }
        }

        public ICollection<string> Errors { get; private set; }
        public ICollection<string> Warnings { get; private set; }

        public void RaiseIfNotOk()
        {
            if (!Ok)
            {
                // Errors are joined with commas, so two errors "A" and "B" give the message "A,
                // B".
                throw new ApplicationException(string.Join(", ", Errors.ToArray()));
            }
        }
    }
}
