/*
 * Checks ClientCredentialsHelper and FourEyesAuthentication. Every Credentials kind is written
 * onto a channel factory and parsed back, malformed user names are refused, and security faults
 * map to AuthenticationResult values. Another check ensures that no credential's text shows its
 * secret. The user name carries its fields separated by Environment.NewLine: the authentication
 * mode, then the application type, then one or two names.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Security;
using Ixdalin.Vms.Shared.WebServices.Contracts;
using Ixdalin.Vms.Shared.WebServices.Contracts.AuthenticationService;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;
using Xunit;

namespace Contracts.Tests
{
    public class CredentialsTests
    {
        /// <summary>
        /// The factory is never opened, and its placeholder address only satisfies the constructor;
        /// the returned pair is what the helper stored in the factory's user name credential.
        /// </summary>
        private static (string userName, string password) SetOnFactory(Credentials credentials)
        {
            var factory = new ChannelFactory<IVersion>(new NetTcpBinding(), "net.tcp://localhost:1/x");
            ClientCredentialsHelper.SetClientCredentials(factory, AuthApplicationType.Vrm, credentials);
            return (factory.Credentials.UserName.UserName, factory.Credentials.UserName.Password);
        }

        [Fact]
        public void SingleUserRoundTripsThroughTheFactory()
        {
            var (userName, password) = SetOnFactory(new UserCredentials { Name = "alice", Password = "pw" });

            Assert.True(ClientCredentialsHelper.TryParseUserName(userName, out var mode, out var type, out var name1, out var name2));
            Assert.Equal(AuthenticationMode.SingleUser, mode);
            Assert.Equal(AuthApplicationType.Vrm, type);
            Assert.Equal("alice", name1);
            // A single user still yields a second name, which is the empty string.
            Assert.Equal(string.Empty, name2);
            Assert.True(ClientCredentialsHelper.TryParsePassword(password, mode, out var pw1, out _));
            Assert.Equal("pw", pw1);
        }

        [Fact]
        public void FourEyesRoundTripsBothUsersAndPasswords()
        {
            var (userName, password) = SetOnFactory(new FourEyesUserCredentials { Name = "a", Password = "p1", Name2 = "b", Password2 = "p2" });

            Assert.True(ClientCredentialsHelper.TryParseUserName(userName, out var mode, out _, out var name1, out var name2));
            Assert.Equal(AuthenticationMode.FourEyesUser, mode);
            Assert.Equal(("a", "b"), (name1, name2));
            Assert.True(ClientCredentialsHelper.TryParsePassword(password, mode, out var pw1, out var pw2));
            Assert.Equal(("p1", "p2"), (pw1, pw2));
            // A password on its own, without the four-eyes layout, is refused when the mode asks
            // for two.
            Assert.False(ClientCredentialsHelper.TryParsePassword("p1", AuthenticationMode.FourEyesUser, out _, out _));
        }

        [Fact]
        public void RemoteGroupSendsTheGroupPasswordAsHex()
        {
            var (userName, password) = SetOnFactory(new RemoteUserGroupCredentials { Name = "group", LogOnUserName = "bob", RemoteUserGroupPassword = new byte[] { 0x0A, 0xFF } });

            Assert.True(ClientCredentialsHelper.TryParseUserName(userName, out var mode, out _, out var name1, out var name2));
            Assert.Equal(AuthenticationMode.RemoteUserGroup, mode);
            Assert.Equal(("group", "bob"), (name1, name2));
            // The group password bytes travel as upper-case hex with two digits per byte, so 0x0A
            // and 0xFF give "0AFF".
            Assert.Equal("0AFF", password);
            // A group without password bytes sends an empty password.
            Assert.Equal(string.Empty, SetOnFactory(new RemoteUserGroupCredentials { Name = "group" }).password);
        }

        [Fact]
        public void TokenTravelsAsThePassword()
        {
            // The token credential has an empty name and is parsed as a single user whose password
            // is the token itself.
            var (userName, password) = SetOnFactory(new TokenCredentials { Name = string.Empty, Token = "access-token" });

            Assert.True(ClientCredentialsHelper.TryParseUserName(userName, out var mode, out _, out var name1, out _));
            Assert.Equal((AuthenticationMode.SingleUser, ""), (mode, name1));
            Assert.True(ClientCredentialsHelper.TryParsePassword(password, mode, out var token, out _));
            Assert.Equal("access-token", token);
        }

        [Fact]
        public void UserNamesWithTooFewFieldsAreRefused()
        {
            var nl = Environment.NewLine;
            // Mode and application with no name is one field too few.
            Assert.False(ClientCredentialsHelper.TryParseUserName("SingleUser" + nl + "Vrm", out _, out _, out _, out _));
            // Four-eyes mode needs two names, so a single name is refused.
            Assert.False(ClientCredentialsHelper.TryParseUserName("FourEyesUser" + nl + "Vrm" + nl + "a", out _, out _, out _, out _));
            // An unknown mode is refused even when there are enough fields.
            Assert.False(ClientCredentialsHelper.TryParseUserName("Nobody" + nl + "Vrm" + nl + "a", out _, out _, out _, out _));
        }

        [Fact]
        public void AuthenticateMapsSecurityFaultsToResults()
        {
            var communicationObject = ClientCredentialsHelper.GetCommunicationObject(
                new ChannelFactory<IVersion>(new NetTcpBinding(), "net.tcp://localhost:1/x"));

            // The inner exception's message names the AuthenticationResult member that
            // Authenticate returns.
            var result = ClientCredentialsHelper.Authenticate(communicationObject,
                () => throw new MessageSecurityException("denied", new Exception("FourEyesAuthenticationRequired")));

            Assert.Equal(AuthenticationResult.FourEyesAuthenticationRequired, result);
            // Authenticate closes the communication object after a security fault.
            Assert.Equal(CommunicationState.Closed, communicationObject.State);
            // An action that does not throw gives Succeeded, even on the object already closed
            // above.
            Assert.Equal(AuthenticationResult.Succeeded, ClientCredentialsHelper.Authenticate(communicationObject, () => { }));
            // An inner message that names no member, or no inner exception at all, gives Unknown.
            Assert.Equal(AuthenticationResult.Unknown, ClientCredentialsHelper.GetAuthenticationResult(new MessageSecurityException("x", new Exception("no such result"))));
            Assert.Equal(AuthenticationResult.Unknown, ClientCredentialsHelper.GetAuthenticationResult(new MessageSecurityException("x")));
        }

        [Fact]
        public void FourEyesAuthenticationCombinesAndSplits()
        {
            string first = null, second = null;
            Assert.True(FourEyesAuthentication.SplitUserName(FourEyesAuthentication.CombineUserNames("a", "b"), ref first, ref second));
            Assert.Equal(("a", "b"), (first, second));
            Assert.True(FourEyesAuthentication.SplitPassword(FourEyesAuthentication.CombinePasswords(null, "p2"), ref first, ref second));
            // A null first password comes back as the empty string.
            Assert.Equal(("", "p2"), (first, second));
            // A plain name without the combined layout does not split, so the call returns false.
            Assert.False(FourEyesAuthentication.SplitUserName("plain", ref first, ref second));
            // An empty first name is rejected with ArgumentNullException, not with
            // ArgumentException.
            Assert.Throws<ArgumentNullException>(() => FourEyesAuthentication.CombineUserNames("", "b"));
        }

        [Fact]
        public void NoCredentialsTextShowsASecret()
        {
            Credentials[] all =
            {
                new UserCredentials { Name = "u", Password = "secret1" },
                new FourEyesUserCredentials { Name = "u", Password = "secret1", Name2 = "v", Password2 = "secret2" },
                new RemoteUserGroupCredentials { Name = "g", LogOnUserName = "u", RemoteUserGroupPassword = new byte[] { 1 } },
                new TokenCredentials { Name = "u", Token = "secret1" },
                new SingleServerTokenCredentials { Name = "u", Token = "secret1" },
            };

            foreach (var credentials in all)
            {
                // Every password and token string here contains "secret", so one check per
                // ToString covers them all.
                Assert.DoesNotContain("secret", credentials.ToString());
            }
        }
    }
}
