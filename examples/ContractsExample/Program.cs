/*
 * Exercises the shared contracts without a server. It encodes credentials the way a client does,
 * parses them back, reports which AuthApplicationType members a given contract version offers, and
 * lists every service with its versions. The channel factory only holds the encoded credentials
 * and is never opened, so nothing has to listen on its address.
 */
using System;
using System.ServiceModel;
using Ixdalin.Vms.Shared.WebServices.Contracts;
using Ixdalin.Vms.Shared.WebServices.Contracts.AuthenticationService;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;
using Ixdalin.Vms.Shared.WebServices.Contracts.VersionInformation;

namespace ContractsExample
{
    /// <summary>
    /// Usage: ContractsExample VERSION USER PASSWORD [USER2 PASSWORD2]
    /// Encodes the credentials as a client sends them, reads them back, tells which application
    /// types a contract of VERSION knows, and lists the server's services.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // Three arguments mean one user and five mean four-eyes sign-in with a second user;
            // any other count prints the usage and exits with code 2.
            if (args.Length != 3 && args.Length != 5)
            {
                Console.Error.WriteLine("Usage: ContractsExample VERSION USER PASSWORD [USER2 PASSWORD2]");
                return 2;
            }

            var version = Version.Parse(args[0]);
            Credentials credentials = args.Length == 5
                ? new FourEyesUserCredentials { Name = args[1], Password = args[2], Name2 = args[3], Password2 = args[4] }
                : new UserCredentials { Name = args[1], Password = args[2] };

            var factory = new ChannelFactory<IVersion>(new NetTcpBinding(), "net.tcp://localhost:5392/GARTEVO/Example");
            ClientCredentialsHelper.SetClientCredentials(factory, AuthApplicationType.Vrm, credentials);
            var userName = factory.Credentials.UserName.UserName;
            // The encoded user name holds its fields on separate lines, so they are joined with "
            // | " to print on one line.
            Console.WriteLine("Encoded user name: " + userName.Replace(Environment.NewLine, " | "));
            ClientCredentialsHelper.TryParseUserName(userName, out var mode, out var type, out var user1, out var user2);
            ClientCredentialsHelper.TryParsePassword(factory.Credentials.UserName.Password, mode, out var password1, out var password2);
            // Only the password lengths are printed, so the passwords themselves never reach the
            // console.
            Console.WriteLine($"Read back: mode={mode} application={type} user1={user1} user2={user2} passwords={password1.Length}+{password2.Length} characters");

            Console.WriteLine($"Application types in contract version {version}:");
            foreach (var name in Enum.GetNames(typeof(AuthApplicationType)))
            {
                // A member that the given version lacks is shown with the version it first appears
                // in instead.
                var available = MinVersion.IsEnumValueAvailable<AuthApplicationType>(name, version);
                Console.WriteLine($"  {name,-20} {(available ? "available" : "from " + MinVersion.ForEnumValue<AuthApplicationType>(name))}");
            }

            Console.WriteLine("Services:");
            foreach (var service in ServiceVersions.GetAvailableServices())
            {
                Console.WriteLine($"  {service.Name,-22} {string.Join(", ", (object[])service.AvailableVersions)}");
            }

            return 0;
        }
    }
}
