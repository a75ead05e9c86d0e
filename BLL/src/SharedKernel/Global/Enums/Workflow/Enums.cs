/*
 * Status values for a request and its workflow instance, held on each overtime request.
 */
namespace SharedKernel.Global.Enums.Workflow
{
    public static class Enums
    {
        public enum RequestStatus { Draft, InProgress, Approved, Rejected }

        public enum InstanceStatus { Running, Completed, Terminated }
    }
}
