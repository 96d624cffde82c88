namespace Garvidor.Common.BaseWCF
{
    // Provides a non-generic service abstraction for a service factory.
    public interface IServiceFactory
    {
        T GetService<T>();
        object GetServiceOfType(System.Type t);
        string Profile
        {
            get;
            set;
        }
        void Reset();

        string DefaultConfigurationKey { get; }
        string UserConfigurationKey { get; }

    }
}
