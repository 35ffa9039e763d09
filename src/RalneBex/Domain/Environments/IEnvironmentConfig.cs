/*
 * Contract for an environment configuration that is initialized with an id, a description and
 * runtime settings. It can write its settings back as XML and hands out a runtime instance.
 */
using RalneBex.Domain.Configuration;
using RalneBex.Domain.Data;
using System;

namespace RalneBex.Domain.Environments
{
    public interface IEnvironmentConfig : IDisposable
    {
        void Initialize(string id, string description, string runtimeSettings);

        string Id { get; }
        string Description { get; set; }
        string Handler { get; }

        string ToRuntimeSettingsXml();
        IEnvironmentRuntime GetRuntimeInstance();
    }
}
