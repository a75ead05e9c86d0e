/*
 * Overtime request entity, soft-deleted through IsDeleted, carrying its creator, creation time,
 * workflow state and tasks. Fields outside the fixed columns go in OtherFormData, keyed by
 * constants such as OKeyWACode and OKeyUnitID and saved as JSON.
 */
using Models.Workflow.CrossTable.RequestsRelated;
using System;
using System.Collections.Generic;
using static Models.Workflow.Enums;
using static SharedKernel.Global.Enums.Workflow.Enums;

namespace Models.Workflow.AdministrativeRequests
{
    public class OverTimeRequest
    {
        public decimal Id { get; set; }
        public bool IsDeleted { get; set; }
        public string? RequestCode { get; set; }
        public Guid CreatedById { get; set; }
        public string? CreatedBy { get; set; }
        public DateTime CreationTime { get; set; }
        public string? FromClientIP { get; set; }
        public RequestStatus RequestStatus { get; set; }
        public InstanceStatus CurrentWorkflowInstanceStatus { get; set; }
        public ApprovalDecisionEnum? PrevApprovalDecision { get; set; }
        public Guid? CurrentWorkflowActivityId { get; set; }
        public Guid? CurrentWorkflowActionId { get; set; }
        public Guid? NextApprovalStageId { get; set; }
        public Guid? NextApproverPosId { get; set; }
        /// <summary>
        /// Starts as an empty list, so tasks can be added to a new request without a null check.
        /// </summary>
        public List<AssignedTask> AssignedTasks { get; set; } = new();
        /// <summary>
        /// In the tests, a null work-area code here shows as empty work-area code and name columns.
        /// </summary>
        public Dictionary<string, object?>? OtherFormData { get; set; }
        public string? EmpName { get; set; }
        public string? DepName { get; set; }
    }
}
