using System;
using System.ServiceModel;
using Ixdalin.Vms.Shared.WebServices.Contracts.Shared;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DeviceControl
{
    /// <summary>
    /// Service for controlling the devices of the Video Management System (VMS).
    /// </summary>
    [ServiceContract(Namespace = "http://www.videosystems.example/Vms/DeviceControl/2013/11", SessionMode = SessionMode.Required,
        ProtectionLevel = System.Net.Security.ProtectionLevel.EncryptAndSign)]
    [DeliveryRequirements(RequireOrderedDelivery = true)]
    public interface IDeviceControlService : IVersion
    {
        #region Recording

        /// <summary>
        /// Starts a new manual recording.
        /// </summary>
        /// <param name="cameraIds"> The cameras to record.</param>
        /// <param name="name"> A name for the recording.</param>
        /// <param name="recordingType">The type of the recording. </param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if the name is too long.</exception>
        /// <exception cref="DeviceControlFault">Thrown if some error happened related to the connection of the computer, which hosts the devices.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        /// <returns> The ID of the started recording.</returns>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        Guid StartRecording(Guid[] cameraIds, string name, RecordingType recordingType,
            AuthorizationContext authContext);

        /// <summary>
        /// Stops a recording.
        /// </summary>
        /// <param name="recordingId">Identifies the recording to stop.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if there is no recording with this recordingId.</exception>
        /// <exception cref="DeviceControlFault">Thrown if some error happened related to the connection of the computer, which hosts the recordings.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        void StopRecording(Guid recordingId, AuthorizationContext authContext);


        /// <summary> Find triggered recordings. </summary>
        /// <param name="recordingIds">
        /// Searched recordings. If the array is empty, recordings are not filterd by their ID.
        /// </param>
        /// <param name="name">
        /// Searched name of the recordings. If null, recordings are not filterd by their name.
        /// </param>
        /// <param name="triggeredAfter">
        /// Filters the recordings by ignoring those, which started before triggeredAfter. If null, no filtering is executed.
        /// </param>
        /// <param name="triggeredBefore">
        /// Filters the recordings by ignoring those, which ended after triggeredBefore. If null, no filtering is executed.
        /// </param>
        /// <param name="authContext"> The authorization-context of the user. </param>
        /// <returns> The found recordings. If there were no recordings found, the array is empty. </returns>
        [OperationContract]
        [FaultContract(typeof(DeviceControlFault))]
        TriggeredRecording[] FindTriggeredRecordings(Guid[] recordingIds, string name, DateTime? triggeredAfter, 
            DateTime? triggeredBefore, AuthorizationContext authContext);

        /// <summary>
        /// Queries the data associated with a recording.
        /// </summary>
        /// <param name="recordingId">Identifies the recording to query for.</param>
        /// <returns> The result array, if there is no recording with this recordingId or if the recording does not have data, the returned array is empty.</returns>
        /// <exception cref="DeviceControlFault">Thrown if some error happened related to the connection of the computer, which hosts the recordings.</exception>
        [OperationContract]
        [FaultContract(typeof(DeviceControlFault))]
        RecordingData[] GetRecordingData(Guid recordingId);

        #endregion

        #region Export device track

        /// <summary>
        /// Exports track data in the native format of the VMS, which means the data can be played in the video player.
        /// </summary>
        /// <param name="cameraIds">Identifies the cameras / sequences to export.</param>
        /// <param name="startUtc">The beginning of the time interval.</param>
        /// <param name="endUtc">The end of the time interval.</param>
        /// <param name="targetPath">Absolute path of the target directory. This is only used to display the export on a client.</param>
        /// <param name="name">A name for the exported data. The name gets displayed on the client.</param>
        /// <param name="comment">An optional comment to the data.</param>
        /// <param name="includePlayer"> True, if the video player is included in the export.</param>
        /// <param name="overWriteExisting"> True, if data with the same name exists, it should be overwritten.</param>
        /// <param name="userExclusive">True, if the export process requires an exclusive user access to the device(s).
        /// This can lead to export failure if the devices are in use by operators.</param>
        /// <param name="driveHandling">Indicates if and how another drive may be selected, if there is not enough space on the device using the current drive.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <returns> Unique id to distinguish one export from the other.</returns>
        /// <exception cref="InvalidArgumentFault">Thrown if the logbook is over-sized or no camera-ids are given.</exception>
        /// <exception cref="DeviceControlFault">Thrown if data is missing for an export or some error at the computer, which hosts the devices.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        Guid CameraExportNative(Guid[] cameraIds, DateTime startUtc, DateTime endUtc, string targetPath, string name,
            string comment, bool includePlayer, bool overWriteExisting, bool userExclusive, DriveHandling driveHandling,
            AuthorizationContext authContext);

        /// <summary>
        /// Exports track data in the native format of the VMS, which means the data can be played in the video player.
        /// </summary>
        /// <param name="cameraIds">Identifies the cameras / sequences to export.</param>
        /// <param name="startUtc">The beginning of the time interval.</param>
        /// <param name="endUtc">The end of the time interval.</param>
        /// <param name="targetPath">Absolute path of the target directory. This is only used to display the export on a client.</param>
        /// <param name="name">A name for the exported data. The name gets displayed on the client.</param>
        /// <param name="comment">An optional comment to the data.</param>
        /// <param name="includePlayer"> True, if the video player is included in the export.</param>
        /// <param name="encryptionPassword"> If sepcified, encrypts the exported files with that password.</param>
        /// <param name="overWriteExisting"> True, if data with the same name exists, it should be overwritten.</param>
        /// <param name="userExclusive">True, if the export process requires an exclusive user access to the device(s).
        /// This can lead to export failure if the devices are in use by operators.</param>
        /// <param name="driveHandling">Indicates if and how another drive may be selected, if there is not enough space on the device using the current drive.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <returns> Unique id to distinguish one export from the other.</returns>
        /// <exception cref="InvalidArgumentFault">Thrown if the logbook is over-sized or no camera-ids are given.</exception>
        /// <exception cref="DeviceControlFault">Thrown if data is missing for an export or some error at the computer, which hosts the devices.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        [MinimumVersion(2, 1)]
        Guid CameraExportNativeEncrypted(Guid[] cameraIds, DateTime startUtc, DateTime endUtc, string targetPath, string name,
            string comment, bool includePlayer, string encryptionPassword, bool overWriteExisting, bool userExclusive, DriveHandling driveHandling,
            AuthorizationContext authContext);

        /// <summary>
        /// Exports track data in the native format of the VMS, which means the data can be played in the video player.
        /// </summary>
        /// <param name="cameraIds">Identifies the cameras / sequences to export.</param>
        /// <param name="startUtc">The beginning of the time interval.</param>
        /// <param name="endUtc">The end of the time interval.</param>
        /// <param name="targetPath">Absolute path of the target directory. This is only used to display the export on a client.</param>
        /// <param name="name">A name for the exported data. The name gets displayed on the client.</param>
        /// <param name="comment">An optional comment to the data.</param>
        /// <param name="includePlayer"> True, if the video player is included in the export.</param>
        /// <param name="encryptionPassword"> If sepcified, encrypts the exported files with that password.</param>
        /// <param name="overWriteExisting"> True, if data with the same name exists, it should be overwritten.</param>
        /// <param name="userExclusive">True, if the export process requires an exclusive user access to the device(s).
        /// This can lead to export failure if the devices are in use by operators.</param>
        /// <param name="driveHandling">Indicates if and how another drive may be selected, if there is not enough space on the device using the current drive.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <param name="zipArchive"> Indicates if to bundle some or all of the exported data into a single zip archive.</param>
        /// <returns> Unique id to distinguish one export from the other.</returns>
        /// <exception cref="InvalidArgumentFault">Thrown if the logbook is over-sized or no camera-ids are given.</exception>
        /// <exception cref="DeviceControlFault">Thrown if data is missing for an export or some error at the computer, which hosts the devices.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        [MinimumVersion(2, 5)]
        Guid CameraExportNativeEncryptedZipped(Guid[] cameraIds, DateTime startUtc, DateTime endUtc, string targetPath, string name,
            string comment, bool includePlayer, string encryptionPassword, bool overWriteExisting, bool userExclusive, DriveHandling driveHandling,
            AuthorizationContext authContext, bool zipArchive);

        /// <summary>
        /// Exports track data in ASF-format, which is a non-native format of the VMS: Those data can not be played in the video player.
        /// The ASF-format differs from the native export, because there is no regard of the regions of interest (ROI).
        /// The cameras are exported in their matching resolution (from the stream, which is configured for recording on that camera).
        /// </summary>
        /// <param name="cameraIds">Identifies the cameras / sequences to export.</param>
        /// <param name="startUtc">The beginning of the time interval.</param>
        /// <param name="endUtc">The end of the time interval.</param>
        /// <param name="targetPath">Absolute path of the target directory. This is only used to display the export on a client.</param>
        /// <param name="name">A name for the exported data. The name gets displayed on the client.</param>
        /// <param name="comment">An optional comment to the data.</param>
        /// <param name="quality">Specifies the quality of the exported video data. This influences the export duration and the speed of the video in the export.</param>
        /// <param name="overWriteExisting"> True, if data with the same name exists, it should be overwritten.</param>
        /// <param name="userExclusive">True, if the export process requires an exclusive user access to the device(s).
        /// This can lead to export failure if the devices are in use by operators.</param>
        /// <param name="driveHandling">Indicates if and how another drive may be selected, if there is not enough space on the device using the current drive.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <returns> Unique id to distinguish one export from the other.</returns>
        /// <exception cref="InvalidArgumentFault">Thrown if logbook is oversized or no camera-ids are given.</exception>
        /// <exception cref="DeviceControlFault">Thrown if data is missing for an export or some error at the computer, which hosts the devices.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        Guid CameraExportAsf(Guid[] cameraIds, DateTime startUtc, DateTime endUtc, string targetPath, string name,
            string comment, AsfQuality quality, bool overWriteExisting, bool userExclusive, DriveHandling driveHandling,
            AuthorizationContext authContext);

        /// <summary>
        /// Exports track data in ASF-format, which is a non-native format of the VMS: Those data can not be played in the video player.
        /// The ASF-format differs from the native export, because there is no regard of the regions of interest (ROI).
        /// The cameras are exported in their matching resolution (from the stream, which is configured for recording on that camera).
        /// </summary>
        /// <param name="cameraIds">Identifies the cameras / sequences to export.</param>
        /// <param name="startUtc">The beginning of the time interval.</param>
        /// <param name="endUtc">The end of the time interval.</param>
        /// <param name="targetPath">Absolute path of the target directory. This is only used to display the export on a client.</param>
        /// <param name="name">A name for the exported data. The name gets displayed on the client.</param>
        /// <param name="comment">An optional comment to the data.</param>
        /// <param name="quality">Specifies the quality of the exported video data. This influences the export duration and the speed of the video in the export.</param>
        /// <param name="overWriteExisting"> True, if data with the same name exists, it should be overwritten.</param>
        /// <param name="userExclusive">True, if the export process requires an exclusive user access to the device(s).
        /// This can lead to export failure if the devices are in use by operators.</param>
        /// <param name="driveHandling">Indicates if and how another drive may be selected, if there is not enough space on the device using the current drive.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <param name="zipArchive"> Indicates if to bundle some or all of the exported data into a single zip archive.</param>
        /// <returns> Unique id to distinguish one export from the other.</returns>
        /// <exception cref="InvalidArgumentFault">Thrown if logbook is oversized or no camera-ids are given.</exception>
        /// <exception cref="DeviceControlFault">Thrown if data is missing for an export or some error at the computer, which hosts the devices.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        [MinimumVersion(2, 5)]
        Guid CameraExportAsfZipped(Guid[] cameraIds, DateTime startUtc, DateTime endUtc, string targetPath, string name,
            string comment, AsfQuality quality, bool overWriteExisting, bool userExclusive, DriveHandling driveHandling,
            AuthorizationContext authContext, bool zipArchive);

        /// <summary>
        /// Exports track data in MOV-format, which is a non-native format of the VMS: Those data can not be played in the video player.
        /// The MOV-format differs from the native export, because there is no regard of the regions of interest (ROI).
        /// The cameras are exported in their matching resolution (from the stream, which is configured for recording on that camera).
        /// </summary>
        /// <param name="cameraIds">Identifies the cameras / sequences to export.</param>
        /// <param name="startUtc">The beginning of the time interval.</param>
        /// <param name="endUtc">The end of the time interval.</param>
        /// <param name="targetPath">Absolute path of the target directory. This is only used to display the export on a client.</param>
        /// <param name="name">A name for the exported data. The name gets displayed on the client.</param>
        /// <param name="comment">An optional comment to the data.</param>
        /// <param name="overWriteExisting"> True, if data with the same name exists, it should be overwritten.</param>
        /// <param name="userExclusive">True, if the export process requires an exclusive user access to the device(s).
        /// This can lead to export failure if the devices are in use by operators.</param>
        /// <param name="driveHandling">Indicates if and how another drive may be selected, if there is not enough space on the device using the current drive.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <returns> Unique id to distinguish one export from the other.</returns>
        /// <exception cref="InvalidArgumentFault">Thrown if logbook is oversized or no camera-ids are given.</exception>
        /// <exception cref="DeviceControlFault">Thrown if data is missing for an export or some error at the computer, which hosts the devices.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        Guid CameraExportMov(Guid[] cameraIds, DateTime startUtc, DateTime endUtc, string targetPath, string name,
            string comment, bool overWriteExisting, bool userExclusive, DriveHandling driveHandling,
            AuthorizationContext authContext);

        /// <summary>
        /// Exports track data in MOV-format, which is a non-native format of the VMS: Those data can not be played in the video player.
        /// The MOV-format differs from the native export, because there is no regard of the regions of interest (ROI).
        /// The cameras are exported in their matching resolution (from the stream, which is configured for recording on that camera).
        /// </summary>
        /// <param name="cameraIds">Identifies the cameras / sequences to export.</param>
        /// <param name="startUtc">The beginning of the time interval.</param>
        /// <param name="endUtc">The end of the time interval.</param>
        /// <param name="targetPath">Absolute path of the target directory. This is only used to display the export on a client.</param>
        /// <param name="name">A name for the exported data. The name gets displayed on the client.</param>
        /// <param name="comment">An optional comment to the data.</param>
        /// <param name="overWriteExisting"> True, if data with the same name exists, it should be overwritten.</param>
        /// <param name="userExclusive">True, if the export process requires an exclusive user access to the device(s).
        /// This can lead to export failure if the devices are in use by operators.</param>
        /// <param name="driveHandling">Indicates if and how another drive may be selected, if there is not enough space on the device using the current drive.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <param name="zipArchive"> Indicates if to bundle some or all of the exported data into a single zip archive.</param>
        /// <returns> Unique id to distinguish one export from the other.</returns>
        /// <exception cref="InvalidArgumentFault">Thrown if logbook is oversized or no camera-ids are given.</exception>
        /// <exception cref="DeviceControlFault">Thrown if data is missing for an export or some error at the computer, which hosts the devices.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        [MinimumVersion(2, 5)]
        Guid CameraExportMovZipped(Guid[] cameraIds, DateTime startUtc, DateTime endUtc, string targetPath, string name,
            string comment, bool overWriteExisting, bool userExclusive, DriveHandling driveHandling,
            AuthorizationContext authContext, bool zipArchive);

        /// <summary> Estimates the size of a native export.
        /// The result depends on the recording profiles and the export settings.
        /// The server requires the time to fetch the video information from all devices of all camera ids.
        /// </summary>
        /// <param name="cameraIds"> Jedentifies the cameras / sequences to export.</param>
        /// <param name="startUtc">The beginning of the time interval.</param>
        /// <param name="endUtc">The end of the time interval.</param>
        /// <param name="includePlayer">True, if the video player is included in the export.</param>
        /// <returns>Estimated size of the export in bytes.</returns>
        /// <exception cref="InvalidArgumentFault">Thrown if no camera-ids are given.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        long EstimateExportSizeNative(Guid[] cameraIds, DateTime startUtc, DateTime endUtc, bool includePlayer);

        /// <summary> Estimates the size of an ASF-export.
        /// The result depends on the quality.
        /// The server requires the time to fetch the video information from all devices of all camera ids.
        /// </summary>
        /// <param name="cameraIds"> Jedentifies the cameras / sequences to export.</param>
        /// <param name="startUtc">The beginning of the time interval.</param>
        /// <param name="endUtc">The end of the time interval.</param>
        /// <param name="quality">Quality of the ASF export.</param>
        /// <returns>Estimated size of the export in bytes.</returns>
        /// <exception cref="InvalidArgumentFault">Thrown if logbook is oversized or no camera-ids are given.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        long EstimateExportSizeAsf(Guid[] cameraIds, DateTime startUtc, DateTime endUtc, AsfQuality quality);

        /// <summary> Estimates the size of a MOV-export.
        /// The server requires the time to fetch the video information from all devices of all camera ids.
        /// </summary>
        /// <param name="cameraIds"> Jedentifies the cameras / sequences to export.</param>
        /// <param name="startUtc">The beginning of the time interval.</param>
        /// <param name="endUtc">The end of the time interval.</param>
        /// <returns>Estimated size of the export in bytes.</returns>
        /// <exception cref="InvalidArgumentFault">Thrown if logbook is oversized or no camera-ids are given.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        long EstimateExportSizeMov(Guid[] cameraIds, DateTime startUtc, DateTime endUtc);

        /// <summary>
        /// Cancels the running export to delete incomplete data from the device.
        /// This method returns true, if cancellation of the export was possible, otherwise false.
        /// Possible reasons to return false:
        /// - The id is wrong.
        /// - The export had already completed or finished by failure.
        /// - The export had already been cancelled, but the cancellation is still ongoing.
        /// </summary>
        /// <param name="exportId"> Identifies the export to cancel.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <returns> Indicates if cancellation was possible.</returns>
        [OperationContract]
        bool CancelExport(Guid exportId, AuthorizationContext authContext);

        /// <summary>
        /// Gets information about the state of exports.
        /// </summary>
        /// <param name="exportIds"> Identifies the exports to get the state info from. </param>
        /// <returns> The exports, requested by exportIds. </returns>
        /// <exception cref="InvalidArgumentFault">Thrown if exportIds is empty.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        ExportStateInfo[] GetExportStates(Guid[] exportIds);

        /// <summary>
        /// Gets the results of exports.
        /// </summary>
        /// <param name="exportIds"> Identifies the exports to get the results from. If the array is empty, all exports are considered.</param>
        /// <param name="initiatedAfter"> Filters the exports by ignoring those, which were initiated before initiatedAfter. If null, no filtering by start time is executed.</param>
        /// <param name="initiatedBefore"> Filters the exports by ignoring those, which were initiated after initiatedBefore. If null, no filtering by start time is executed.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <returns>The found export results. If no export matched exportIds, initiatedAfter and initiatedBefore the array is empty.</returns>
        [OperationContract]
        ExportResult[] GetExportResults(Guid[] exportIds, DateTime? initiatedAfter, DateTime? initiatedBefore,
            AuthorizationContext authContext);

        /// <summary>
        /// Gets an array with the available export drives.
        /// </summary>
        /// <returns> An array with the description of the drives.</returns>
        [OperationContract]
        DriveDescription[] GetAvailableDrives();

        #endregion

        #region Device control

        #region Generic device

        /// <summary>
        /// Sends the supplied data to all inputs of a camera, which belong to the communication protocol, which is indicated with applicationId.
        /// </summary>
        /// <param name="cameraEntityId">The id of the receiving camera.</param>
        /// <param name="applicationId">Indicates the target protocol.</param>
        /// <param name="dateTimeUtc">Indicates the validity of the data.
        /// This parameter is not supported yet: the SUS gets written to the table of the matrix switch, no matter what is specified in dataStrings.</param>
        /// <param name="dataStrings">Data which is to be sent to the camera, no non-ascii characters are allowed.
        /// You can specifiy more than one dataString. This could be useful if you want to send different data for different points in future.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if the application id is not known.</exception>
        /// <exception cref="DeviceControlFault">Thrown if the server can not handle that application id at the moment.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        [MinimumVersion(2, 7)]
        void SendCameraData(Guid cameraEntityId, string applicationId, DateTime dateTimeUtc, string[] dataStrings,
            AuthorizationContext authContext);

        /// <summary>
        /// Sends the supplied data to the transparent serial communication input of the virtual input.
        /// </summary>
        /// <param name="virtualInputEntityId">The id of the receiving virtual input.</param>
        /// <param name="dataStrings">Data, which is to be sent to the virtual input, no non-ascii characters are allowed.
        /// </param>
        /// <param name="externalId">For virtual inputs of the RCP+ type this element holds the "tag" to tell the RCP+ protocol
        /// the request is coming from: we want to tell the difference between requests via the WEB SDK and the RCP+ protocol.
        /// Can be any positive number. If the request is made by the VMS itself we send zero, since the VMS has no "tag".</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if the application id is not known.</exception>
        /// <exception cref="DeviceControlFault">Thrown if the server can not handle that application id at the moment.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        void SendVirtualInputData(Guid virtualInputEntityId, string[] dataStrings, ulong externalId, AuthorizationContext authContext);

        /// <summary>
        /// Inserts a message into the logbook of the VMS.
        /// </summary>
        /// <param name="message"> The string to enter into the logbook.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if the logbook is over-sized.</exception>
        /// <exception cref="DeviceControlFault">Thrown if an internal error occurred</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        void WriteToLogbook(String message, AuthorizationContext authContext);

        #endregion

        #region Dome camera

        /// <summary>
        /// Changes the pan, tilt and zoom of a dome camera.
        /// </summary>
        /// <param name="cameraId">The id of the camera, which is to be controlled.</param>
        /// <param name="panSpeed">Value, which indicates the speed of the horizontal pan movement.
        /// Positive values move the dome to the right, negative to the left.</param>
        /// <param name="tiltSpeed">Value, which indicates the speed of the vertical tilt movement.
        /// Positive values move the dome downwards, negative upwards.</param>
        /// <param name="zoomSpeed">Value, which indicates the speed of the zoom movement.
        ///  Positive values zoom out, negative zoom in.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if the camera control id is not known, 
        /// or what it identifies, is not a dome camera.</exception>
        /// <exception cref="DeviceControlFault">Thrown if there occurred an communication error.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        void PanTiltZoomDomeCamera(Guid cameraId, int panSpeed, int tiltSpeed, int zoomSpeed, AuthorizationContext authContext);

        /// <summary>
        /// Changes the focus of a dome camera. This can be called to manually control the focus of a dome camera.
        /// </summary>
        /// <param name="cameraId">The id of the camera, which is to be controlled.</param>
        /// <param name="focusSpeed">Indicates the speed of the focus operation. </param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if the camera control id is not known, 
        /// or what it identifies, is not a dome camera.</exception>
        /// <exception cref="DeviceControlFault">Thrown if there occurred an communication error.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        void ChangeDomeCameraFocus(Guid cameraId, int focusSpeed, AuthorizationContext authContext);

        /// <summary>
        /// Changes the iris of a dome camera. This can be called to manually control the iris of a dome camera.
        /// </summary>
        /// <param name="cameraId">The id of the camera, which is to be controlled.</param>
        /// <param name="irisSpeed">Indicates the speed for opening and closing the dome-iris. </param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if the camera control id is not known, 
        /// or what it identifies, is not a dome camera.</exception>
        /// <exception cref="DeviceControlFault">Thrown if there occurred an communication error.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        void ChangeDomeCameraIris(Guid cameraId, int irisSpeed, AuthorizationContext authContext);

        /// <summary>
        /// Moves a dome camera to a predefined position on the dome.
        /// </summary>
        /// <param name="cameraId">The id of the camera, which is to be controlled.</param>
        /// <param name="predefinedPosition">Indicates the number of the predefined position on dome.
        ///  The number starts by 1. Number 0 is reserved for all internal use and can cause unspecified results, if used.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if the camera control id is not known or the predefined position number is wrong, 
        /// or what the id identifies, is not a dome camera.</exception>
        /// <exception cref="DeviceControlFault">Thrown if there occurred an communication error.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        void MoveDomeCameraToPredefinedPosition(Guid cameraId, int predefinedPosition, AuthorizationContext authContext);

        /// <summary>
        /// Sets a predefined position of a dome camera on its current position.
        /// This is useful to save the current position as predefined position.
        /// </summary>
        /// <param name="cameraId">The id of the camera, which is to be controlled.</param>
        /// <param name="predefinedPosition">Indicates the number of predefined position on dome.
        /// This number will be set on the current position. The number starts by 1.
        /// Number 0 is reserved for all internal use and can cause unspecified results, if used.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if the camera control id is not known or the predefined position number is wrong, 
        /// or what the id identifies, is not a dome camera.</exception>
        /// <exception cref="DeviceControlFault">Thrown if there occurred an communication error.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        void SetDomeCameraPredefinedPosition(Guid cameraId, int predefinedPosition, AuthorizationContext authContext);

        /// <summary>
        /// Gets the configured names of predefined positions of a dome camera.
        /// Each predefinded position has a unique number on the dome. The user can configure a name for each position.
        /// </summary>
        /// <param name="cameraId">The id of the camera, which is to be queried.</param>
        /// <returns>The configured names of the predefined positions.
        /// </returns>
        /// <exception cref="InvalidArgumentFault">Thrown if the camera control id is not known or it does not identify a dome camera.
        /// </exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        ConfiguredNameOfPredefinedPosition[] GetConfiguredNamesOfPredefinedPositionsForDomeCamera(
            Guid cameraId);

        /// <summary>
        /// Sends an aux-command with two numeric values to a dome camera.
        /// Which command id and values are valid, depends on the used dome camera.
        /// </summary>
        /// <param name="cameraId">The id of the camera, which is to be controlled.</param>
        /// <param name="domeCommandId">Specifies the command for the dome camera, which is wished to be sent.</param>
        /// <param name="commandValue"> Specifies the parameters of the command. Not every camera supports every command and not every command needs every parameter.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if the camera control id is not known or it does not identify a dome camera.</exception>
        /// <exception cref="DeviceControlFault">Thrown if there occurred an communication error.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        void SendAuxCommandToDomeCamera(Guid cameraId, int domeCommandId, AuxCommandValue commandValue,
            AuthorizationContext authContext);

        /// <summary>
        /// Sends a configured aux-command to a dome camera, referenced by the number, which identifies a configured aux-command uniquely.
        /// To get the numbers of configured aux-commands, the method GetConfiguredAuxCommandsForDomeCamera can be used.
        /// </summary>
        /// <param name="cameraId">The id of the camera, which is to be controlled.</param>
        /// <param name="numberIdOfConfiguredAuxCommand">The number of the configured aux-command, which wished to be sent.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <remarks> Don't send an aux-command if it fits better to set a predefined position or even better to use the appropriate method, e.g. MoveDomeCameraToPredefinedPosition or PanTiltZoomDomeCamera.</remarks>
        /// <exception cref="InvalidArgumentFault">Thrown if the camera control id is not known, 
        /// or what it identifies, is not a dome camera. Thrown if the camera does not have a aux-command identified by numberIdOfConfiguredAuxCommand.</exception>
        /// <exception cref="DeviceControlFault">Thrown if there occurred an communication error.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        void SendConfiguredAuxCmdToDomeCamera(Guid cameraId, int numberIdOfConfiguredAuxCommand,
            AuthorizationContext authContext);

        /// <summary>
        /// Gets the configured aux-commands of a dome camera.
        /// </summary>
        /// <param name="cameraId">The id of the camera, which is to be queried.</param>
        /// <returns> The configured aux-commands, which are available for the camera.</returns>
        /// <exception cref="InvalidArgumentFault">Thrown if the camera control id is not known or it does not identify a dome camera.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        ConfiguredAuxCommand[] GetConfiguredAuxCommandsForDomeCamera(Guid cameraId);

        #endregion

        #region Monitor control

        /// <summary>
        /// Gets the configuration value about the monitor.
        /// </summary>
        /// <param name="monitorId">The ID of the physical monitor.</param>
        /// <returns>The configuration information about the given monitor.</returns>
        /// <exception cref="InvalidArgumentFault">Thrown if the monitorId is unknown.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        /// <exception cref="DeviceControlFault">Thrown if there occurred an communication error.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        MonitorState GetMonitorState(Guid monitorId);

        /// <summary>
        /// Sets the OSD-text on the monitor.
        /// </summary>
        /// <param name="monitorId">The ID of the physical monitor.</param>
        /// <param name="text">The text.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if the monitorId is unknown or the text is <see cref="string.Empty"/>.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        /// <exception cref="DeviceControlFault">Thrown if there occurred an communication error.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        void SetMonitorOsdText(Guid monitorId, string text, AuthorizationContext authContext);

        /// <summary>
        /// Sets the volume of the monitor.
        /// </summary>
        /// <param name="monitorId">The ID of the physical monitor.</param>
        /// <param name="volume">The volume in percent. The maximum value is 100 and the minimum value is 1. </param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if the monitorId is unknown or volume is not between 1 and 100.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        /// <exception cref="DeviceControlFault">Thrown if there occurred an communication error.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        void SetMonitorVolume(Guid monitorId, int volume, AuthorizationContext authContext);

        /// <summary>
        /// Sets the layout of the video wall monitor (column and row count are specified in layout).
        /// </summary>
        /// <param name="monitorId">The ID of the physical monitor.</param>
        /// <param name="layoutId">The ID of the layout. A layout number of 36 specifies 6 times 6 monitor channels having the property <see cref="MonitorChannelState.CanBeAddressed"/> true.
        /// A value of 37 covers 7 times 7 monitor channels and so on. Use the following rule to calculate the layout id, which is to be specified here:
        /// valid layout ids must be greater or equal 36 and the square-root must be an integer value.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if the monitorId is unknown or the layout id is not supported.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        /// <exception cref="DeviceControlFault">Thrown if there occurred an communication error.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        void SetMonitorLayout(Guid monitorId, int layoutId, AuthorizationContext authContext);

        /// <summary>
        /// Displays a camera on the given monitor channel. This will have an immediate effect (the client monitor channel is refreshed instantaneously and
        /// bypasses sequences even in review mode). This method can be used on analog monitor channels as well as on VMD channels.
        /// </summary>
        /// <param name="cameraId">Identifies the camera, which is to be displayed on the monitor channel.</param>
        /// <param name="monitorChannelId">The identifier of the monitor channel.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if the cameraId or monitorChannelId is unknown or not usable or
        /// the camera does not have any video track data.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        /// <exception cref="DeviceControlFault">Thrown if the monitor channel is currently in use or if there occurred an communication error.
        /// </exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        void DisplayCameraOnMonitorChannel(Guid cameraId, Guid monitorChannelId, AuthorizationContext authContext);

        /// <summary>
        /// Gets the camera, which is currently displayed on the given monitor channel.
        /// </summary>
        /// <param name="monitorChannelId">The identifier of the monitor channel.</param>
        /// <returns>The <see cref="Guid"/> of the camera or if there is no camera on that monitor channel - <see cref="Guid.Empty"/> will be returned.</returns>
        /// <exception cref="InvalidArgumentFault">Thrown if the ID is no monitor channel.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        /// <exception cref="DeviceControlFault">Thrown if there occurred a communication error.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        Guid GetCameraDisplayedOnMonitorChannel(Guid monitorChannelId);

        /// <summary>
        /// Gets a value indicating whether the camera is displayable (can be shown) on the given channel.
        /// Occasionally the hardware settings differ from device (camera) settings and the camera can not be shown.
        /// </summary>
        /// <param name="cameraId">Identifies the camera, which shall be displayed on the monitor channel.</param>
        /// <param name="monitorChannelId">The identifier of the monitor channel.</param>
        /// <returns>The result indicates that display of the camera can or can not be shown on the monitor channel.</returns>
        /// <exception cref="InvalidArgumentFault">Thrown if the cameraId or monitorChannelId is unknown or not usable or
        /// the camera does not have any video track data.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        /// <exception cref="DeviceControlFault">Thrown if there occurred an communication error.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        bool IsCameraDisplayableOnMonitorChannel(Guid cameraId, Guid monitorChannelId);

        /// <summary>
        /// Loads the given sequence on the given monitor. The physical monitor must have a single monitor channel else the call throws an exception.
        /// The monitor channel is referenced implicit and can not specified.
        /// </summary>
        /// <param name="sequenceId">Identifies the requested sequence.</param>
        /// <param name="monitorId">The ID of the monitor (each monitor has one and exactly one channel).</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <returns>The newly created loaded sequence ID.</returns>
        /// <exception cref="InvalidArgumentFault">Thrown if the sequenceId or the monitorChannelId is unknown, or the monitor has more than one channel.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        /// <exception cref="DeviceControlFault">Thrown if there occurred an communication error.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        Guid LoadSequenceOnMonitor(Guid sequenceId, Guid monitorId, AuthorizationContext authContext);

        /// <summary>
        /// Loads the given sequence on the given monitor channel. Only not maximized monitor channels can be specified.
        /// To use a maximized monitor channel you must determine the "bigger" monitor channel ID and map it to the physical monitor - implicitly addressed - by calling the method
        /// <see cref="LoadSequenceOnMonitor"/> instead.
        /// </summary>
        /// <param name="sequenceId">Identifies the requested sequence.</param>
        /// <param name="monitorChannelIds">The ID of the not maximized monitor channels where the sequence is to be loaded.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <returns>The ID of the newly created loaded sequence.</returns>
        /// <exception cref="InvalidArgumentFault">Thrown if the sequenceId or the monitorChannelId is unknown, or one of the monitor channels is maximized or the number of monitor channels does not match the monitors and monitor channels structure.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        /// <exception cref="DeviceControlFault">Thrown if there occurred an communication error.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        Guid LoadSequenceOnMonitorChannels(Guid sequenceId, Guid[] monitorChannelIds, AuthorizationContext authContext);

        /// <summary>
        /// Gets the loaded sequence infos.
        /// </summary>
        /// <param name="loadedSequenceIds">
        /// The loaded sequence Ids. If the array is empty, all loaded sequences are considered. If there are no loaded sequences the return array is empty.
        /// </param>
        /// <param name="monitorIds">
        /// The Monitor Ids. If not empty, only loaded sequences of these monitors are considered.
        /// </param>
        /// <returns>The found loaded sequence. If there are no loaded sequences, matching <paramref name="loadedSequenceIds"/> and <paramref name="monitorIds"/>
        /// the return array is empty.</returns>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        LoadedSequenceInfo[] GetLoadedSequences(Guid[] loadedSequenceIds, Guid[] monitorIds);

        /// <summary>
        /// Executes a command on a loaded sequence.
        /// </summary>
        /// <param name="loadedSequenceId">Identifies the sequence, which gets the command.</param>
        /// <param name="command">The command for the sequence.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if loadedSequenceId is not an id of a loaded sequence.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        /// <exception cref="DeviceControlFault">Thrown if there occurred an communication error.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        void ExecuteCommandOnLoadedSequence(Guid loadedSequenceId, SequenceCommand command, AuthorizationContext authContext);

        /// <summary>
        /// Unloads the given sequence, which is no longer in use.
        /// </summary>
        /// <param name="loadedSequenceId">Identifies the sequence, which gets unloaded.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if loadedSequenceId is not an id of a loaded sequence.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        /// <exception cref="DeviceControlFault">Thrown if there occurred an communication error.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        void UnloadSequence(Guid loadedSequenceId, AuthorizationContext authContext);

        #endregion

        #region Schedule

        /// <summary>
        /// Tests if a schedule is currently active.
        /// </summary>
        /// <param name="scheduleId">Identifies the schedule to test.</param>
        /// <returns> Indicates if the schedule is currently active.</returns>
        /// <exception cref="InvalidArgumentFault">Thrown if scheduleId is not an id of a schedule.</exception>
        /// <exception cref="DeviceControlFault">Thrown if an internal error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(DeviceControlFault))]
        bool IsScheduleActive(Guid scheduleId);

        /// <summary>
        /// Finds the nearest change times past now(UTC) and future now(UTC) of a schedule.
        /// </summary>
        /// <param name="scheduleId">Identifies the schedule, which is to ask.</param>
        /// <returns> Returns the nearest change times of the schedule.</returns>
        /// <exception cref="InvalidArgumentFault">Thrown if scheduleId is not an id of a schedule.</exception>
        /// <exception cref="DeviceControlFault">Thrown if an internal error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(DeviceControlFault))]
        ScheduleChangeTimes GetStateChangesOfSchedule(Guid scheduleId);

        #endregion

        #region Notifications

        /// <summary>
        /// Sends an email using the specified email provider.
        /// </summary>
        /// <param name="emailProviderId">Identifies the email provider, which sends the email.</param>
        /// <param name="receivers">String with email addresses. Format: comma separated list without space between addresses.</param>
        /// <param name="subject">The subject of the email.</param>
        /// <param name="message">The body of the email.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if the ID, receivers, subject or message is invalid or if the number of receivers exceeds 256 characters.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        /// <exception cref="DeviceControlFault">Thrown if there occurred an communication error.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        void SendEmail(Guid emailProviderId, string receivers, string subject, string message, AuthorizationContext authContext);

        /// <summary>
        /// Sends an SMS using the specified SMS provider.
        /// </summary>
        /// <param name="smsProviderId">Identifies the SMS provider, which sends the SMS.</param>
        /// <param name="phoneNumberReceiver">The phone number of the receiver.</param>
        /// <param name="message">The message to send.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if the ID, phone number or message is invalid or if the number of receivers exceeds 256 characters.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        /// <exception cref="DeviceControlFault">Thrown if there occurred an communication error.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        void SendSms(Guid smsProviderId, string phoneNumberReceiver, string message, AuthorizationContext authContext);

        #endregion

        #region Intrusion Panel

        /// <summary>
        /// Applies the specified arming to the intrusion panel area.
        /// </summary>
        /// <param name="areaId">Identifies the area which will be armed.</param>
        /// <param name="armingType">The type of arming for the area.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if the method is called with invalid arguments.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        /// <exception cref="DeviceControlFault">Thrown if problems on device occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        void ArmIntrusionPanelArea(Guid areaId, TypeOfArming armingType, AuthorizationContext authContext);

        /// <summary>
        /// Applies a silence to the intrusion panel area. It mutes all bells that are activated for alarms in the given area.
        /// </summary>
        /// <param name="areaId">Identifies the area of which the bells will be silenced.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if the method is called with invalid arguments.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        /// <exception cref="DeviceControlFault">Thrown if problems on device occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        [MinimumVersion(2, 2)]
        void SilenceBellsForIntrusionPanelArea(Guid areaId, AuthorizationContext authContext);

        /// <summary>
        /// Assigns the given door command to the intrusion panel door.
        /// </summary>
        /// <param name="doorId">Identifies the door to which the given command will be assigned.</param>
        /// <param name="doorCommand">The command which is assigned to the door identified with "doorId".</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if the method is called with invalid arguments.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        /// <exception cref="DeviceControlFault">Thrown if problems on device occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        [MinimumVersion(2, 3)]
        void SendCommandToIntrusionPanelDoor(Guid doorId, DoorCommand doorCommand, AuthorizationContext authContext);

        /// <summary>
        /// Sets bypass mode for the point.
        /// </summary>
        /// <param name="pointId">Identifies the point for which the bypass mode will be set.</param>
        /// <param name="bypassMode">The mode to which the bypass mode for the given point will be set.</param>
        /// <param name="authContext"> The authorization-context of the user.</param>
        /// <exception cref="InvalidArgumentFault">Thrown if the method is called with invalid arguments.</exception>
        /// <exception cref="AuthorizationFault">Thrown if the user has not enough rights for this action.</exception>
        /// <exception cref="DeviceControlFault">Thrown if problems on device occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(InvalidArgumentFault))]
        [FaultContract(typeof(AuthorizationFault))]
        [FaultContract(typeof(DeviceControlFault))]
        [MinimumVersion(2, 4)]
        void SwitchIntrusionPanelPointsBypassMode(Guid pointId, BypassMode bypassMode, AuthorizationContext authContext);

        #endregion

        #endregion
    }
}
