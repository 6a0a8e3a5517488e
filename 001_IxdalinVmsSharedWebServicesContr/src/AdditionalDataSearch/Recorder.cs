/*
 * Plain enum without DataContract; values 0 to 4 are explicit.
 */
namespace Ixdalin.Vms.Shared.WebServices.Contracts.AdditionalDataSearch
{
    public enum Recorder
    {
        Unknown = 0, PrimaryVrm = 1, SecondaryVrm = 2, Encoder = 3, Nvr = 4
    }
}
