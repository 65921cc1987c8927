/*
 * Declares a protobuf-marked enum of simulation run states, from NotStarted through Running,
 * RunningSpeed and Pause to Completed.
 */
using System;
using System.Net.Sockets;

using ProtoBuf;

namespace sydetro.Type
{
    /// <summary>
    /// The states are consecutive integers, so combining them with | collides with other members:
    /// Running | RunningSpeed = 3 = Pause.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Flags]
    public enum SimulationStatus
    {
        [ProtoEnum]
        NotStarted = 0,
        [ProtoEnum]
        Running = 1,
        [ProtoEnum]
        RunningSpeed = 2,
        [ProtoEnum]
        Pause = 3,
        [ProtoEnum]
        Completed = 4
    }    
}
