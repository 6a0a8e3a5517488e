/*
 * Finds a server's data access port, or null; Invalidate forgets one server.
 */
namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service
{
    public interface IServerVersionPortResolver
    {
        int? ResolveDataAccessPort(string serverAddress);

        void Invalidate(string serverAddress);
    }
}
