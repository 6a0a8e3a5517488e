using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.EventSimulator
{
    /// <summary>
    /// Describes the type of a fault the EventSimulatorService might send for exceptional circumstances.
    /// </summary>
    [DataContract(Namespace = "http://www.videosystems.example/Vms/EventSimulator/2015/08")]
    public enum EventSimulatorFaultType
    {
        /// <summary>
        /// May be sent if no simulation was started, and a SimulationData object is passed in.
        /// </summary>
        [EnumMember]
        NoSimulationMode,

        /// <summary>
        /// Any fallback fault type that is not (yet) specified as more specific fault type.
        /// </summary>
        [EnumMember]
        OtherError,

        /// <summary>
        /// Indicates that the chunk size is not supported.
        /// </summary>
        [EnumMember]
        InvalidChunkSize,

        /// <summary>
        /// Indicates that the token is not known on the server which means that the events cannot be sent
        /// because the server that is represented by this client proxy did not start a simulation with this token.
        /// </summary>
        [EnumMember]
        BadToken
    }
}
