namespace Ace.Core.Services.Register
{
    /// <summary>
    /// The Service Register should manage service registrations and removals within the application.
    /// </summary>
    public interface IServiceRegister
    {
        void RegisterService(IService service);

        IService RetrieveService(string serviceName);

        /// <summary>
        /// Services are keyed by name; RemoveService returns an IService rather than a bool.
        /// </summary>
        IService RemoveService(string serviceName);

        bool HasService(string serviceName);
    }
}
