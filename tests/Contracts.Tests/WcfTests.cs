/*
 * Runs real WCF machinery over the contracts. A value set in VmsCallContext on the client reaches
 * a service operation over net.tcp. Every service contract interface in the contracts assembly
 * must build a contract description that has a GetVersion operation. Data contract enums must
 * survive a serializer round trip.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Description;
using Ixdalin.Vms.Shared.WebServices.Contracts;
using Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;
using Xunit;

namespace Contracts.Tests
{
    [ServiceContract]
    public interface IHeaderEcho
    {
        [OperationContract]
        string Echo(string key);
    }

    public class HeaderEcho : IHeaderEcho
    {
        public string Echo(string key) => VmsCallContext.Get<string>(key);
    }

    public class WcfTests
    {
        [Fact]
        public void CallContextHeaderReachesTheOperation()
        {
            // Port 0 lets the operating system choose a free port, which is read back and then
            // released so the service host can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var address = $"net.tcp://127.0.0.1:{port}/echo";
            var binding = new NetTcpBinding(SecurityMode.None);

            var host = new ServiceHost(typeof(HeaderEcho));
            host.AddServiceEndpoint(typeof(IHeaderEcho), binding, address);
            host.Open();
            var factory = new ChannelFactory<IHeaderEcho>(binding, address);
            try
            {
                var channel = factory.CreateChannel();
                // Set runs inside the scope on this channel and before the calls that should carry
                // the value.
                using (new OperationContextScope((IContextChannel)channel))
                {
                    VmsCallContext.Set("Site", "north");
                    Assert.Equal("north", channel.Echo("Site"));
                    // A key that was never set reaches the service as null.
                    Assert.Null(channel.Echo("Missing"));
                }

                // Once the scope is disposed, the client no longer sees the value.
                Assert.Null(VmsCallContext.Get<string>("Site"));
            }
            finally
            {
                // Abort tears down at once and does not throw on a faulted channel, as Close can.
                factory.Abort();
                host.Abort();
            }
        }

        [Fact]
        public void EveryServiceContractInTheBuildLoads()
        {
            var contracts = typeof(IVersion).Assembly.GetTypes()
                .Where(t => t.IsInterface && t.IsDefined(typeof(ServiceContractAttribute), false))
                .ToList();

            Assert.NotEmpty(contracts);
            foreach (var contract in contracts)
            {
                // GetContract throws for an interface that is not a valid contract, so any broken
                // contract fails the test here.
                var description = ContractDescription.GetContract(contract);
                Assert.Contains(description.Operations, o => o.Name == "GetVersion");
            }
        }

        [Fact]
        public void DataContractEnumValuesTravel()
        {
            // The or-ed flag value checks that a combination comes back equal, not only single
            // members.
            foreach (var value in new Enum[] { ValidationOptions.None, ValidationOptions.CheckPermissions | ValidationOptions.CheckLicense, CameraType.Dvr })
            {
                var serializer = new DataContractSerializer(value.GetType());
                using (var stream = new MemoryStream())
                {
                    serializer.WriteObject(stream, value);
                    stream.Position = 0;
                    Assert.Equal(value, serializer.ReadObject(stream));
                }
            }
        }
    }
}
