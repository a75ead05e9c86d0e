/*
 * Data handed to callers for an overtime request. The entity map fills only members whose names
 * match the entity (Id, CreatedBy, EmpName and DepName) and leaves the rest null or default. The
 * grid subclass adds display columns that the tests expect to be filled: personnel and creator
 * names, work-area and unit codes with their lookup names, and the creation date as a long Persian
 * date string.
 */
using System;

namespace Models.Workflow.AdministrativeRequests.Dto
{
    public class OverTimeRequestDto
    {
        public decimal Id { get; set; }
        public string? CreatedBy { get; set; }
        public string? EmpName { get; set; }
        public string? JobName { get; set; }
        public string? DepName { get; set; }
        public int? DescriptionLkpId { get; set; }
        public string? Description { get; set; }
        public string? EmpNumber { get; set; }
        public int? EmployeeId { get; set; }
        public string? ExceptionType { get; set; }
        public int? ExceptionTypeLkpId { get; set; }
        public string? ExceptionetypeText { get; set; }
        public TimeSpan? FromTime { get; set; }
        public TimeSpan? ToTime { get; set; }
        public DateTime? DateOvertime { get; set; }
        public string? OverTimeType { get; set; }
        public int? OverTimeTypeLkpId { get; set; }
        public string? OverTimeText { get; set; }
        public int? ReasonLkpId { get; set; }
        public string? Reason { get; set; }
        public string? Notes { get; set; }
        public bool Closed { get; set; }
    }

    /// <summary>
    /// For a user with no linked person, the tests expect an empty creator column and, when user
    /// names are shown, the user name in the personnel column.
    /// </summary>
    public class OverTimeRequestGridDto : OverTimeRequestDto
    {
        public Guid? WorkflowActivityId { get; set; }
        public string? Request__RequestCode { get; set; }
        public Guid Request__PersonnelId { get; set; }
        public string? Request__PersonnelCode_PersonnelName { get; set; }
        public string? Request__CreatedBy_PersonCode_PersonName { get; set; }
        public string? OverTimeRequest__WACode { get; set; }
        public string? OverTimeRequest__WA_Name { get; set; }
        public string? OverTimeRequest__UnitCode { get; set; }
        public string? OverTimeRequest__UnitName { get; set; }
        public string? CreationDate { get; set; }
    }
}
