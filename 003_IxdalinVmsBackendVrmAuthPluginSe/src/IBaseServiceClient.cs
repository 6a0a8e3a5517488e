/*
 * Describes a client for one service contract that reports its version. It connects with
 * credentials, returns the resulting connection state, and exposes the contract proxy and its
 * version.
 */
using System;
using Ixdalin.Vms.Shared.WebServices.Contracts;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Backend.VrmAuthPluginService.Service
{
    public interface IBaseServiceClient<TContract>
        where TContract : IVersion
    {
        TContract Service { get; }

        ClientConnectionState ConnectionState { get; }

        Version Version { get; }

        ClientConnectionState Connect(string serverAddress, Credentials credentials);

        void Disconnect();
    }
}
