/*
 * Identifies a running task and the process that hosts it: task and type ids, type name, sequence
 * number, description, host, process name and id, and the process start time in UTC. An instance
 * is built either from all nine values or by copying another descriptor, and ToString renders it
 * as one readable line. The class has no parameterless constructor, which the serializer does not
 * need because it runs no constructor when reading.
 */
using System;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.Shared
{
    [DataContract(Namespace = "http://www.vms-vendor.example/Vms/Shared/2013/11")]
    public class TaskDescriptor
    {
        /// <summary>
        /// Copies each of the nine members; strings are shared by reference and the rest are value
        /// types. A null argument throws NullReferenceException on the first line.
        /// </summary>
        public TaskDescriptor(TaskDescriptor taskDescriptor)
        {
            TaskId = taskDescriptor.TaskId;
            TaskTypeId = taskDescriptor.TaskTypeId;
            TaskTypeName = taskDescriptor.TaskTypeName;
            SequenceNumber = taskDescriptor.SequenceNumber;
            Description = taskDescriptor.Description;
            HostName = taskDescriptor.HostName;
            ProcessName = taskDescriptor.ProcessName;
            ProcessId = taskDescriptor.ProcessId;
            ProcessStartTimeInUtc = taskDescriptor.ProcessStartTimeInUtc;
        }

        public TaskDescriptor(Guid taskId,
                              Guid taskTypeId,
                              string taskTypeName,
                              int seqNr,
                              string taskDescription,
                              string hostName,
                              string processName,
                              int processId,
                              DateTime processStartTimeInUtc)
        {
            TaskId = taskId;
            TaskTypeId = taskTypeId;
            TaskTypeName = taskTypeName;
            SequenceNumber = seqNr;
            Description = taskDescription;
            HostName = hostName;
            ProcessName = processName;
            ProcessId = processId;
            ProcessStartTimeInUtc = processStartTimeInUtc;
        }

        [DataMember]
        public Guid TaskId { get; set; }

        [DataMember]
        public Guid TaskTypeId { get; set; }

        [DataMember]
        public string TaskTypeName { get; set; }

        [DataMember]
        public int SequenceNumber { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string HostName { get; set; }

        [DataMember]
        public string ProcessName { get; set; }

        [DataMember]
        public int ProcessId { get; set; }

        [DataMember]
        public DateTime ProcessStartTimeInUtc { get; set; }

        /// <summary>
        /// String concatenation turns a null into an empty string, so a missing TaskTypeName shows
        /// as TaskTypeName="". ProcessId is the only member left out of the text, and the doubled
        /// brace yields one literal brace.
        /// </summary>
        public override string ToString()
        {
            return $"TaskDescriptor{{ TaskTypeId=\"{TaskTypeId}\", " +
                   "TaskTypeName=\"" + TaskTypeName + "\", " +
                   "HostName=\"" + HostName + "\", " +
                   "ProcessName=\"" + ProcessName + "\", " +
                   "ProcessStartTimeInUtc=" + ProcessStartTimeInUtc.ToString("u") + ", " +
                   $"SequenceNumber={SequenceNumber}, " +
                   $"TaskId=\"{TaskId}\", " +
                   "Description=\"" + Description + "\" }";
        }
    }
}
