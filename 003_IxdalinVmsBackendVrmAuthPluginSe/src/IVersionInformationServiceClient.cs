/*
 * Asks the server at an address for its version.
 */
using System;

namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service
{
    public interface IVersionInformationServiceClient
    {
        Version GetServerVersion(string serverAddress);
    }
}
