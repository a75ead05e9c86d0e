/*
 * Holds the optional filters for the request grid query, where any property left null turns its
 * filter off.
 */
using SharedKernel.Global.Enums.Common.Lookup;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using static SharedKernel.Global.Enums.Workflow.Enums;

namespace Models.Workflow
{
    public class RequestSearchDto 
    {
        /// <summary>
        /// Compared against a request's OtherFormData as one whole value, not key by key.
        /// </summary>
        public Dictionary<string, object?>? OtherFormData { get; set; }

        #region TrackingFields
        public Guid? CreatedById { get; set; }
        public RequestStatus? RequestStatus { get; set; }
        public InstanceStatus? InstanceStatus { get; set; }
        public Workflow.Enums.ApprovalDecisionEnum? PrevApprovalDecision { get; set; }
        public Guid? WorkflowActivityId { get; set; }
        public Guid? WorkflowActionId { get; set; }
        public Workflow.Enums.ActionDecisionEnum? AssignedTaskStatus { get; set; }
        public Guid? NextApprovalStageId { get; set; }
        public Guid? NextApproverPosId { get; set; }
        /// <summary>
        /// Used together with RequestedDateTo. Both are compared by date only, and both bounds are
        /// inclusive.
        /// </summary>
        public DateTime? RequestedDateFrom { get; set; }
        public DateTime? RequestedDateTo { get; set; }
        public string? FromClientIP { get; set; }
        #endregion
    }
}
