/*
 * Contracts for settings that round-trip through an XML string, optionally with a name and
 * description.
 */
namespace RalneBex.Domain.Configuration
{
    public interface IConfigurationBuilder
    {
        string ToXml();
        void FromXml(string configurationXml);
    }

    public interface INamedConfigurationBuilder : IConfigurationBuilder
    {
        string Name { get; }
        string Description { get; }
    }
}
