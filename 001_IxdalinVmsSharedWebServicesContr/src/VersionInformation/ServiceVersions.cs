/*
 * Static table of service contract versions. Most services get a private Version field, a public
 * CurrentVersion alias and a private net.tcp localhost address constant. The ServiceDescriptions
 * array pairs a name with one current version per listed service, and GetAvailableServices returns
 * that array. Static initializers run in textual order, so every field the array reads must stay
 * declared above it.
 */
using System;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.VersionInformation
{
  /// <summary>
  /// A static class has no instances. All fields are set by the type's static initialization, which
  /// runs once before any of its static fields is first used.
  /// </summary>
  public static class ServiceVersions {
    /// <summary>
    /// The address constants share one pattern: net.tcp on localhost, port 5392, a fixed path
    /// segment, then the service name. UserPreference, FileTransfer and SystemSettings use port
    /// 5395 instead.
    /// </summary>
    private const string VersionInformationUri = "net.tcp://localhost:5392/GARTEVO/VersionInformationService";
    /// <summary>
    /// Version(1, 0) sets only Major and Minor and leaves Build and Revision at -1. It therefore
    /// prints as 1.0 and compares below a three-part Version(1, 0, 0).
    /// </summary>
    private static readonly Version VersionInformationV1 = new Version(1, 0);
    /// <summary>
    /// The public alias refers to the same Version instance as the private field, not a copy. The
    /// alias must come after that field, because a static initializer that reads a field declared
    /// later sees null.
    /// </summary>
    public static readonly Version VersionInformationCurrentVersion = VersionInformationV1;

    /// <summary>
    /// AllegiantControlService, AllegiantConfigService, DecoderManagement and Licensing have
    /// version fields but no ServiceDescriptions entry. GetAvailableServices leaves them out, and
    /// only their public fields expose them.
    /// </summary>
    private const string AllegiantControlServiceUri = "net.tcp://localhost:5392/GARTEVO/AllegiantControlService";
    /// <summary>
    /// Field suffixes drop the dot: V12 here is 1.2, and V112 for Authentication is 1.12.
    /// </summary>
    private static readonly Version AllegiantControlServiceV12 = new Version(1, 2);
    public static readonly Version AllegiantControlServiceCurrentVersion =
        AllegiantControlServiceV12;

    private const string AllegiantConfigServiceUri = "net.tcp://localhost:5392/GARTEVO/AllegiantConfigService";
    private static readonly Version AllegiantConfigServiceV1 = new Version(1, 0);
    public static readonly Version AllegiantConfigServiceCurrentVersion = AllegiantConfigServiceV1;

    private const string DomeReservationBrokerUri = "net.tcp://localhost:5392/GARTEVO/DomeReservationBroker";
    private static readonly Version DomeReservationBrokerV1 = new Version(1, 0);
    public static readonly Version DomeReservationBrokerCurrentVersion = DomeReservationBrokerV1;

    private const string AuthenticationUri = "net.tcp://localhost:5392/GARTEVO/AuthenticationService";
    /// <summary>
    /// Version compares component by component, so this 1.12 ranks above AuthenticationToken's 1.3,
    /// even though 1.12 is smaller than 1.3 read as a decimal.
    /// </summary>
    private static readonly Version AuthenticationV112 = new Version(1, 12);
    public static readonly Version AuthenticationCurrentVersion =
        AuthenticationV112;

    /// <summary>
    /// AuthenticationToken has no address constant of its own. It has only this version pair and
    /// its entry in ServiceDescriptions.
    /// </summary>
    private static readonly Version AuthenticationTokenV13 = new Version(1, 3);
    public static readonly Version AuthenticationTokenCurrentVersion =
      AuthenticationTokenV13;

    private const string DataAccessUri = "net.tcp://localhost:5392/GARTEVO/DataAccessService";
    private static readonly Version DataAccessV224 = new Version(2, 24);
    public static readonly Version DataAccessCurrentVersion = DataAccessV224;

    private const string AlarmUri = "net.tcp://localhost:5392/GARTEVO/AlarmService";
    /// <summary>
    /// AlarmV24 is 2.4, while DataAccessV224 is 2.24. The suffix alone does not show where the dot
    /// falls, so the Version constructor arguments are the values to trust.
    /// </summary>
    private static readonly Version AlarmV24 = new Version(2, 4);
    public static readonly Version AlarmCurrentVersion = AlarmV24;

    private const string DeviceControlUri = "net.tcp://localhost:5392/GARTEVO/DeviceControlService";
    private static readonly Version DeviceControlV218 = new Version(2, 18);
    public static readonly Version DeviceControlCurrentVersion =
        DeviceControlV218;

    private const string DecoderManagementUri = "net.tcp://localhost:5392/GARTEVO/DecoderManagement";
    private static readonly Version DecoderManagementV13 = new Version(1, 3);
    public static readonly Version DecoderManagementCurrentVersion =
        DecoderManagementV13;

    private const string EventAndStatesUri = "net.tcp://localhost:5392/GARTEVO/EventsAndStatesService";
    private static readonly Version EventAndStatesV234 = new Version(2, 34);
    public static readonly Version EventAndStatesCurrentVersion =
        EventAndStatesV234;

    private const string LogbookSearchUri = "net.tcp://localhost:5392/GARTEVO/LogbookSearchService";
    private static readonly Version LogbookSearchV1 = new Version(1, 0);
    public static readonly Version LogbookSearchCurrentVersion =
        LogbookSearchV1;


    private const string EventSubmissionUri = "net.tcp://localhost:5392/GARTEVO/EventSubmissionService";
    private static readonly Version EventSubmissionV12 = new Version(1, 2);
    public static readonly Version EventSubmissionCurrentVersion =
        EventSubmissionV12;

    private const string ConfigActivationUri = "net.tcp://localhost:5392/GARTEVO/ConfigActivationService";
    private static readonly Version ConfigActivationV11 = new Version(1, 1);
    public static readonly Version ConfigActivationCurrentVersion =
        ConfigActivationV11;

    private const string ServerInformationUri = "net.tcp://localhost:5392/GARTEVO/ServerInformation";
    /// <summary>
    /// Here an underscore stands for the dot: ServerInformationV1_2 is 1.2, and UserPreferenceV2_1
    /// below is 2.1.
    /// </summary>
    private static readonly Version ServerInformationV1_2 = new Version(1, 2);
    public static readonly Version ServerInformationCurrentVersion =
        ServerInformationV1_2;

    private const string UserPreferenceUri = "net.tcp://localhost:5395/GARTEVO/UserPreferences";
    private static readonly Version UserPreferenceV2_1 = new Version(2, 1);
    public static readonly Version UserPreferenceCurrentVersion =
        UserPreferenceV2_1;

    private const string FileTransferUri =
        "net.tcp://localhost:5395/GARTEVO/FileTransfer";
    private static readonly Version FileTransferV1 = new Version(1, 0);
    public static readonly Version FileTransferCurrentVersion =
        FileTransferV1;

    private const string SystemSettingsUri =
        "net.tcp://localhost:5395/GARTEVO/SystemSettings";
    private static readonly Version SystemSettingsV1 = new Version(1, 0);
    public static readonly Version SystemSettingsCurrentVersion =
        SystemSettingsV1;

    private const string AdditionalDataSearchUri =
        "net.tcp://localhost:5392/GARTEVO/AdditionalDataSearchService";
    private static readonly Version AdditionalDataSearchV2 =
      new Version(2, 0);
    public static readonly Version AdditionalDataSearchCurrentVersion =
        AdditionalDataSearchV2;

    private const string IntrusionPanelScanUri = "net.tcp://localhost:5392/GARTEVO/IntrusionPanelScanService";
    private static readonly Version IntrusionPanelScanV12 = new Version(1, 2);
    public static readonly Version IntrusionPanelScanCurrentVersion = IntrusionPanelScanV12;

    private const string ChangePasswordUri = "net.tcp://localhost:5392/GARTEVO/ChangePasswordService";
    private static readonly Version ChangePasswordV11 = new Version(1, 1);
    public static readonly Version ChangePasswordCurrentVersion = ChangePasswordV11;

    private const string FaceRecognitionUri = "net.tcp://localhost:5392/GARTEVO/FaceRecognitionService";
    private static readonly Version FaceRecognitionV11 = new Version(1, 1);
    public static readonly Version FaceRecognitionCurrentVersion = FaceRecognitionV11;

    private const string DataErasureUri = "net.tcp://localhost:5392/GARTEVO/LogbookDataErasureService";
    private static readonly Version LogbookDataErasureV1 =
        new Version(1, 0);
    public static readonly Version LogbookDataErasureCurrentVersion =
       LogbookDataErasureV1;

    private const string RepositoryUri = "net.tcp://localhost:5392/GARTEVO/RepositoryService";
    private static readonly Version RepositoryV1 = new Version(1, 0);
    public static readonly Version RepositoryCurrentVersion = RepositoryV1;

    private const string LicensePlateReaderUri = "net.tcp://localhost:5392/GARTEVO/LicensePlateReaderService";
    private static readonly Version LicensePlateReaderV2 = new Version(2, 0);
    public static readonly Version LicensePlateReaderCurrentVersion = LicensePlateReaderV2;

    private const string ActivationServiceUri = "net.tcp://localhost:5392/GARTEVO/ActivationService";
    private static readonly Version ActivationV2 =  new Version(2, 0);
    public static readonly Version ActivationCurrentVersion = ActivationV2;

    private const string LicensingUri = "net.tcp://localhost:5392/GARTEVO/LicensingService";
    private static readonly Version LicensingV1 =  new Version(1, 0);
    public static readonly Version LicensingCurrentVersion = LicensingV1;

    private const string AuditTrailUri = "net.tcp://localhost:5392/GARTEVO/AuditTrailService";
    private static readonly Version AuditTrailV1 = new Version(1, 0);
    public static readonly Version AuditTrailCurrentVersion = AuditTrailV1;

    /// <summary>
    /// A new service is reported only once both its Version fields sit above ServiceDescriptions
    /// and the array gains an entry that reads its CurrentVersion field.
    /// </summary>
    private const string LicensePlateWatchlistUri = "net.tcp://localhost:5392/GARTEVO/LicensePlateWatchlistService";
    private static readonly Version LicensePlateWatchlistV1 = new Version(1, 0);
    public static readonly Version LicensePlateWatchlistCurrentVersion = LicensePlateWatchlistV1;

    /// <summary>
    /// The 25 entries keep declaration order, from VersionInformation first to
    /// LicensePlateWatchlist last, and each AvailableVersions array holds exactly one Version. For
    /// example, element 0 is VersionInformation with { 1.0 }. Because the entries read the public
    /// aliases, changing a service's private Version field changes what this array reports. If this
    /// declaration moved above the fields it reads, those slots would hold null.
    /// </summary>
    private static readonly ServiceDescription[] ServiceDescriptions =
        {
            new ServiceDescription
                {
                    // The Name strings do not always match the field prefixes.
                    // DomeReservationBrokerCurrentVersion is listed as DomeReservation and
                    // ActivationCurrentVersion as Activation. The returned array carries these
                    // strings, not the field names.
                    Name = "VersionInformation",
                    AvailableVersions =
                        new[] { VersionInformationCurrentVersion }
                },
            new ServiceDescription
                {
                    Name = "DomeReservation",
                    AvailableVersions =
                        new[] { DomeReservationBrokerCurrentVersion }
                },
            new ServiceDescription
                {
                    Name = "Authentication",
                    AvailableVersions =
                        new[] { AuthenticationCurrentVersion }
                },
            new ServiceDescription
                {
                    Name = "AuthenticationToken",
                    AvailableVersions =
                      new[] { AuthenticationTokenCurrentVersion }
                },
            new ServiceDescription
                {
                    Name = "DataAccess",
                    AvailableVersions =
                        new[] { DataAccessCurrentVersion }
                },
            new ServiceDescription
                {
                    Name = "Alarm",
                    AvailableVersions =
                        new[] { AlarmCurrentVersion }
                },
            new ServiceDescription
                {
                    Name = "DeviceControl",
                    AvailableVersions =
                        new[] { DeviceControlCurrentVersion }
                },
            new ServiceDescription
                {
                    Name = "EventAndStates",
                    AvailableVersions =
                        new[] { EventAndStatesCurrentVersion }
                },
            new ServiceDescription
                {
                    Name = "LogbookSearch",
                    AvailableVersions =
                        new[] { LogbookSearchCurrentVersion }
                },
            new ServiceDescription
                {
                    Name = "EventSubmission",
                    AvailableVersions =
                        new[] { EventSubmissionCurrentVersion }
                },
            new ServiceDescription
                {
                    Name = "ConfigActivation",
                    AvailableVersions =
                        new[] { ConfigActivationCurrentVersion }
                },
            new ServiceDescription
                {
                    Name = "ServerInformation",
                    AvailableVersions =
                        new[] { ServerInformationCurrentVersion }
                },
            new ServiceDescription
                {
                  Name = "UserPreference",
                  AvailableVersions =
                      new[] { UserPreferenceCurrentVersion }
                },
            new ServiceDescription
                {
                  Name = "FileTransfer",
                  AvailableVersions =
                      new[] { FileTransferCurrentVersion }
                },
            new ServiceDescription
                {
                  Name = "SystemSettings",
                  AvailableVersions =
                      new[] { SystemSettingsCurrentVersion }
                },
            new ServiceDescription
                {
                  Name = "AdditionalDataSearch",
                  AvailableVersions =
                      new[] { AdditionalDataSearchCurrentVersion }
                },
            new ServiceDescription
                {
                    Name = "IntrusionPanelScan",
                    AvailableVersions =
                        new[] { IntrusionPanelScanCurrentVersion }
                },
           new ServiceDescription
                {
                    Name = "ChangePassword",
                    AvailableVersions =
                        new[] { ChangePasswordCurrentVersion }
                },
           new ServiceDescription
                {
                    Name = "FaceRecognition",
                    AvailableVersions =
                        new[] { FaceRecognitionCurrentVersion }
                },
            new ServiceDescription
                {
                    Name = "LogbookDataErasure",
                    AvailableVersions =
                        new[] { LogbookDataErasureCurrentVersion }
                },
            new ServiceDescription
                {
                    Name = "Repository",
                    AvailableVersions =
                        new[] { RepositoryCurrentVersion }
                },
            new ServiceDescription
                {
                    Name = "LicensePlateReader",
                    AvailableVersions =
                        new[] { LicensePlateReaderCurrentVersion }
                },
            new ServiceDescription
                {
                    Name = "Activation",
                    AvailableVersions =
                        new[] { ActivationCurrentVersion }
                },
            new ServiceDescription
                {
                    Name = "AuditTrail",
                    AvailableVersions =
                        new[] { AuditTrailCurrentVersion }
                },
            new ServiceDescription
                {
                    Name = "LicensePlateWatchlist",
                    AvailableVersions =
                        new[] { LicensePlateWatchlistCurrentVersion }
                }
        };

    /// <summary>
    /// Returns the one shared array, not a copy. If a caller replaces an element, every later
    /// caller sees the change, and the array always has length 25.
    /// </summary>
    public static ServiceDescription[] GetAvailableServices() {
        return ServiceDescriptions;
    }
  }
}
