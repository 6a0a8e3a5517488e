/*
 * Commands taken by ExecuteCommandOnLoadedSequence; Pause is 0, so a command left at its default
 * value means pause.
 */
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.DecoderManagement
{
    [DataContract(Namespace = "http://www.vendor.example/Vms/DecoderManagement/2013/11")]
    public enum SequenceCommand
    {
        [EnumMember]
        Pause = 0,

        [EnumMember]
        PlayForward = 1,

        [EnumMember]
        PlayBackward = 2,

        [EnumMember]
        StepForward = 3,

        [EnumMember]
        StepBackward = 4,
    }
}
