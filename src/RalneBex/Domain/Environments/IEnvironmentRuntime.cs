/*
 * Contract for an environment runtime that takes template and on-premises settings and turns an
 * input document into a string result. Deployment configs and variable dictionaries are optional
 * and default to null.
 */
using System.Collections.Generic;

namespace RalneBex.Domain.Environments
{
    public interface IEnvironmentRuntime
    {
        void SetSettings(string templateSettings, string onPremisesSettings);
        string Run(string inputDocument, IDictionary<string, IEnumerable<string>> deploymentConfigs = null, IDictionary<string, object> inputVariables = null, IDictionary<string, object> inputInitVariables = null);
    }
}
