namespace Ixdalin.Vms.Shared.WebServices.Contracts.EventSimulator
{
    /// <summary>
    /// States if the event is a short peak event or an event with a longer term state.
    /// </summary>
    public enum EventKind
    {
        /// <summary>
        /// Creates a short event, i.e. a peak event.
        /// A peak event does not simulate a state, thus only one event will be created and no reset event is sent.
        /// </summary>
        PeakEvent = 0,

        /// <summary>
        /// Creates a longer lasting state event.
        /// A state event will be sent exactly twice, first for initializing the state, second for resetting the state.
        /// This means that the creation of a state event will take a while.
        /// </summary>
        StateEvent = 1,
    }
}
