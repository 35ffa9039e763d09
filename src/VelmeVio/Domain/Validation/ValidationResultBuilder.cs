/*
 * Mutable lists that validation code fills directly. ToResult copies them into a read-only
 * ValidationResult, so later additions do not change results already produced.
 */
using System.Collections.Generic;

namespace VelmeVio.Domain.Validation
{
    public class ValidationResultBuilder
    {
        public List<string> Errors { get; private set; } = new List<string>();
        public List<string> Warnings { get; private set; } = new List<string>();

        public ValidationResult ToResult()
        {
            return new ValidationResult(Errors, Warnings);
        }
    }
}
