/*
 * Contract that supplies an environment's runtime plus configuration builders for its deployment
 * items, on-premises settings and runtime settings.
 */
using RalneBex.Domain.Configuration;
using System.Collections.Generic;

namespace RalneBex.Domain.Environments
{
    public interface IEnvironmentFactory
    {
        IEnvironmentRuntime Runtime();
        IEnumerable<INamedConfigurationBuilder> DocumentDeploymentItemConfigBuilders();
        IConfigurationBuilder OnPremisesConfigBuilder();
        IConfigurationBuilder RuntimeConfigBuilder();
    }
}
