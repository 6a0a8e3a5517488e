using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using Ixdalin.Vms.Shared.WebServices.Contracts.AuthenticationService;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.Shared {
    /// <summary>
    /// Encodes authentication mode, application type and one or two user names into the WCF user
    /// name, and one or two secrets into the password, so that a single UserName credential can
    /// carry single, dual-approval or remote-group sign-in.
    /// </summary>
    public static class ClientCredentialsHelper {
        /// <summary>
        /// Contains a special character sequence that we use as a separator for concatenated user names and passwords.
        /// </summary>
        private static readonly string Separator = Environment.NewLine;

        /// <summary>
        /// Set credentials of <paramref name="channelFactory"/> according to the given <paramref name="authApplicationType"/>
        /// and <paramref name="credentials"/>.
        /// </summary>
        /// <typeparam name="TWcfContract">
        /// Type of WCF service <paramref name="channelFactory"/> reffers to.
        /// </typeparam>
        /// <param name="channelFactory">
        /// <see cref="ChannelFactory{TChannel}">Object</see> to set client credentials for.
        /// </param>
        /// <param name="authApplicationType">
        /// Type of WCF service application <paramref name="channelFactory"/> is pointing to.
        /// </param>
        /// <param name="credentials">Authentication credentials to use.</param>
        public static void SetClientCredentials<TWcfContract>(
            ChannelFactory<TWcfContract> channelFactory,
            AuthApplicationType authApplicationType, Credentials credentials) {
            string userName;
            string password;
            // Encoding must happen before assignment; the factory and client overloads differ only
            // in where they find the ClientCredentials.
            GetEncodedUserCredentials(authApplicationType, credentials, out userName, out password);
            SetClientCredentials(channelFactory, userName, password);
        }

        /// <summary>
        /// Set credentials of <paramref name="client"/> according to the given <paramref name="authApplicationType"/>
        /// and <paramref name="credentials"/>.
        /// </summary>
        /// <typeparam name="T">Type of WCF service <paramref name="client"/> refers to.</typeparam>
        /// <param name="client">
        /// <see cref="ClientBase{TChannel}">Object</see> to set client credentials for.
        /// </param>
        /// <param name="authApplicationType">
        /// Type of WCF service application <paramref name="client"/> is pointing to.
        /// </param>
        /// <param name="credentials">Authentication credentials to use.</param>
        public static void SetClientCredentials<T>(
            ClientBase<T> client, AuthApplicationType authApplicationType, Credentials credentials) where T : class {
            string userName;
            string password;
            GetEncodedUserCredentials(authApplicationType, credentials, out userName, out password);
            SetClientCredentials(client.ClientCredentials, userName, password);
        }

        /// <summary>
        /// Set user credentials of <paramref name="channelFactory"/>.
        /// </summary>
        /// <typeparam name="TWcfContract">
        /// Type of WCF service <paramref name="channelFactory"/> reffers to.
        /// </typeparam>
        /// <param name="channelFactory">
        /// <see cref="ChannelFactory{TChannel}">Object</see> to set client credentials for.
        /// </param>
        /// <param name="userName">User name to use for authentication.</param>
        /// <param name="password">Password to use for authentication.</param>
        public static void SetClientCredentials<TWcfContract>(
            ChannelFactory<TWcfContract> channelFactory, string userName, string password) {
            // Find returns null when the endpoint has no ClientCredentials behavior, and the
            // following call then throws NullReferenceException.
            var clientCredentials = channelFactory.Endpoint.Behaviors.Find<ClientCredentials>();
            SetClientCredentials(clientCredentials, userName, password);
        }

        /// <summary>
        /// Set user credentials of <paramref name="clientCredentials"/>.
        /// </summary>
        /// <param name="clientCredentials">WCF client credentials to use.</param>
        /// <param name="userName">User name to use for authentication.</param>
        /// <param name="password">Password to use for authentication.</param>
        public static void SetClientCredentials(
            ClientCredentials clientCredentials, string userName, string password) {
            clientCredentials.UserName.UserName = userName;
            clientCredentials.UserName.Password = password;
        }

        /// <summary>
        /// Returns the channel as ICommunicationObject so callers can abort it; a channel that does
        /// not implement it is reported as an ArgumentNullException on channelClient.
        /// </summary>
        public static ICommunicationObject GetCommunicationObject<T>(T channelClient) where T : class {
            var communicationObject = channelClient as ICommunicationObject;
            if (communicationObject == null) {
                throw new ArgumentNullException("channelClient");
            }
            return communicationObject;
        }

        /// <summary>
        /// Runs the call and maps a MessageSecurityException to an AuthenticationResult; any other
        /// exception propagates and leaves the channel unaborted.
        /// </summary>
        public static AuthenticationResult Authenticate(ICommunicationObject communicationObject,
                                                        Action action) {
            try {
                action();
                return AuthenticationResult.Succeeded;
            } catch (System.ServiceModel.Security.MessageSecurityException securityException) {
                AuthenticationResult authenticationResult = GetAuthenticationResult(securityException);
                // A channel that failed security negotiation is faulted, so it is aborted rather
                // than closed before the result is returned.
                communicationObject.Abort();
                return authenticationResult;
            }
        }

        /// <summary>
        /// Layout: user name is mode, application type, name and, for the two multi-user modes, a
        /// second name, all joined by Separator; TryParseUserName reads the same order back.
        /// </summary>
        public static void GetEncodedUserCredentials(
            AuthApplicationType authApplicationType,
            Credentials credentials,
            out string userName,
            out string password) {
            if (credentials is FourEyesUserCredentials) {
                var fourEyesCredentials = credentials as FourEyesUserCredentials;
                // Index 0 is the separator, so the string reads mode, type, Name, Name2, for
                // example "FourEyesUser", "Unknown", "a", "b" on four lines.
                userName = string.Format("{1}{0}{2}{0}{3}{0}{4}",
                    new object[] {
                        Separator,
                        AuthenticationMode.FourEyesUser,
                        authApplicationType,
                        fourEyesCredentials.Name, fourEyesCredentials.Name2
                    }
                    );
                // Both passwords in one string, first then second; TryParsePassword splits them on
                // the same separator.
                password = string.Format("{1}{0}{2}",
                    Separator,
                    fourEyesCredentials.Password, fourEyesCredentials.Password2
                    );
            } else if (credentials is RemoteUserGroupCredentials) {
                var remoteCredentials = credentials as RemoteUserGroupCredentials;
                userName = string.Format("{1}{0}{2}{0}{3}{0}{4}",
                    new object[] {
                        Separator,
                        AuthenticationMode.RemoteUserGroup,
                        authApplicationType,
                        remoteCredentials.Name, 
                        remoteCredentials.LogOnUserName
                    }
                    );
                // A missing group password is sent as an empty string instead of throwing inside
                // BitConverter.
                if (remoteCredentials.RemoteUserGroupPassword == null) {
                    password = string.Empty;
                } else {
                    // Hex without dashes, two characters per byte, for example bytes 0x0A 0xFF
                    // become "0AFF".
                    password =
                        BitConverter.ToString(remoteCredentials.RemoteUserGroupPassword).Replace("-", "");
                }
            } else {
                userName = string.Format("{1}{0}{2}{0}{3}",
                    new object[] { Separator, AuthenticationMode.SingleUser, authApplicationType, credentials.Name }
                    );
                // Token credentials send their token as the password; any other credential that is
                // neither dual-approval nor remote-group must be a UserCredentials.
                password = credentials is TokenCredentials tokenCredentials
                    ? tokenCredentials.Token
                    : ((UserCredentials)credentials).Password;
            }
        }

        public static AuthenticationResult GetAuthenticationResult(
            System.ServiceModel.Security.MessageSecurityException securityException) {
            AuthenticationResult authenticationResult;
            // The inner exception's message is expected to be an AuthenticationResult name; a
            // missing inner exception or unparseable text yields Unknown.
            if (securityException.InnerException == null
                || !Enum.TryParse(securityException.InnerException.Message, out authenticationResult)) {
                authenticationResult = AuthenticationResult.Unknown;
            }
            return authenticationResult;
        }

        /// <summary>
        /// Inverse of the user name layout built by GetEncodedUserCredentials; outputs keep their
        /// defaults when false is returned early.
        /// </summary>
        public static bool TryParseUserName(
            string userName,
            out AuthenticationMode authenticationMode,
            out AuthApplicationType authApplicationType,
            out string userName1, out string userName2) {
            authenticationMode = AuthenticationMode.SingleUser;
            authApplicationType = AuthApplicationType.Unknown;
            userName1 = string.Empty;
            userName2 = string.Empty;

            // StringSplitOptions.None keeps empty fields, so positions stay fixed even when a name
            // is empty.
            string[] credentials = userName.Split(new[] { Separator }, StringSplitOptions.None);
            if (credentials.Length < 3) {
                return false;
            }

            // Enum.TryParse also accepts numeric text, so "0" parses as a valid mode or type.
            if (!Enum.TryParse(credentials[0], out authenticationMode)
                || !Enum.TryParse(credentials[1], out authApplicationType)) {
                return false;
            }

            userName1 = credentials[2];
            // Only single-user names may have three fields; every other mode requires the fourth
            // field holding the second name.
            if (authenticationMode != AuthenticationMode.SingleUser) {
                if (credentials.Length < 4) {
                    return false;
                }

                userName2 = credentials[3];
            }

            return true;
        }

        /// <summary>
        /// Only the dual-approval mode needs a second password; a null password is treated as empty
        /// and still yields an empty first password.
        /// </summary>
        public static bool TryParsePassword(string password,
                                            AuthenticationMode authenticationMode,
                                            out string password1, out string password2) {
            password1 = string.Empty;
            password2 = string.Empty;
            password = password ?? string.Empty;

            string[] passwords = password.Split(new[] { Separator }, StringSplitOptions.None);
            // Split always returns at least one element, so index 0 is present even for an empty
            // input.
            password1 = passwords[0];
            if (authenticationMode == AuthenticationMode.FourEyesUser) {
                if (passwords.Length < 2) {
                    return false;
                }
                password2 = passwords[1];
            }

            return true;
        }
    }
}
