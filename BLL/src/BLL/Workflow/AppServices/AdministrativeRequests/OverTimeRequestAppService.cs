/*
 * Builds a paged grid of overtime requests by filtering the Requests set with optional search
 * criteria and projecting each match into a grid row. Every criterion in RequestSearchDto is
 * applied only when it is non-null, so an all-null search returns every request that is not
 * deleted. Names, the work-area description and the unit name are filled per row through
 * subqueries on Context and through helper methods. The finished query goes to
 * ToPagingResultAsync, which produces the PagingResult.
 */
using AutoMapper;
using BLL.Workflow._IAppServices;
using BLL.Workflow._IAppServices.AdministrativeRequests;
using DAL.Workflow;
using Microsoft.EntityFrameworkCore;
using Models.Workflow;
using Models.Workflow.AdministrativeRequests.Dto;
using SharedKernel.Global.Enums.Common.Lookup;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using static SharedKernel.Global.Enums.Workflow.Enums;
using static Models.Workflow.Enums;

namespace BLL.Workflow.AppServices.AdministrativeRequests
{
    public partial class OverTimeRequestAppService : WFCommonRequestFunctions, IOverTimeRequestAppService, ILogData, ISendMailData
    {
        #region IAppServices Function

        /// <summary>
        /// The displayUserName flag picks what the personnel column shows: the creator's UserName
        /// when true, or the PersonName of the person linked to that user when false.
        /// </summary>
        public async Task<DALTATO.ExtensionMethods.Paging.PagingResult<OverTimeRequestGridDto>> GetOverTimeRequestGridData(RequestSearchDto search, bool displayUserName)
        {
            // Each where clause is written as "criterion is null or field matches", so a null
            // criterion always passes. AssignedTaskStatus matches when at least one assigned task
            // has that decision. The date range compares calendar dates only, with both ends
            // inclusive: a RequestedDateTo of 15:00 on a given day still keeps a request created
            // at 23:00 that day.
            return await (from r in this.Requests

                          #region search clause
                          where !r.IsDeleted
                          where search.CreatedById == null || r.CreatedById == search.CreatedById
                          where search.RequestStatus == null || r.RequestStatus == search.RequestStatus
                          where search.InstanceStatus == null || r.CurrentWorkflowInstanceStatus == search.InstanceStatus
                          where search.PrevApprovalDecision == null || r.PrevApprovalDecision == search.PrevApprovalDecision
                          where search.WorkflowActivityId == null || r.CurrentWorkflowActivityId == search.WorkflowActivityId
                          where search.WorkflowActionId == null || r.CurrentWorkflowActionId == search.WorkflowActionId
                          where search.AssignedTaskStatus == null || r.AssignedTasks.Any(at => at.ActionDecision == search.AssignedTaskStatus)
                          where search.NextApprovalStageId == null || r.NextApprovalStageId == search.NextApprovalStageId
                          where search.NextApproverPosId == null || r.NextApproverPosId == search.NextApproverPosId
                          where search.RequestedDateFrom == null || r.CreationTime.Date >= search.RequestedDateFrom.Value.Date
                          where search.RequestedDateTo == null || r.CreationTime.Date <= search.RequestedDateTo.Value.Date
                          where search.FromClientIP == null || r.FromClientIP == search.FromClientIP
                          where search.OtherFormData == null || r.OtherFormData == search.OtherFormData
                          #endregion

                          #region info
                          select new OverTimeRequestGridDto
                          {
                              // The user-name branch uses First and the person branch uses
                              // FirstOrDefault, so a missing or deleted person gives a null name.
                              // The OtherFormData values under OKeyWACode and OKeyUnitID become an
                              // empty string when null. That same string is passed to
                              // WADescription and UnitName, so the code columns and their
                              // descriptions always come from one value. CreationDate is formatted
                              // with ToLongPersianDateString.
                              Id = r.Id,
                            WorkflowActivityId = r.CurrentWorkflowActivityId,

                              // <table>
                              Request__RequestCode = r.RequestCode,
                              Request__PersonnelId = r.CreatedById,
                              Request__PersonnelCode_PersonnelName = displayUserName ?
                               this.Context.Users.Where(u => u.Id == r.CreatedById && u.IsDeleted == false).AsNoTracking().Select(u => u.UserName).First()
                               :
                               this.Context.Persons
                                .Where(p => p.Id == this.Context.Users.Where(u => u.Id == r.CreatedById && u.IsDeleted == false).Select(u => u.PersonId).First() && p.IsDeleted == false)
                                .AsNoTracking()
                                .Select(p => p.PersonName)
                                .FirstOrDefault(),

                              Request__CreatedBy_PersonCode_PersonName = this.GetPersonCodePersonName(r.CreatedById),

                              #region OtherData
                              OverTimeRequest__WACode = r.OtherFormData![OKeyWACode] == null ? "" : r.OtherFormData![OKeyWACode].ToString(),
                              OverTimeRequest__WA_Name = this.WADescription(r.OtherFormData![OKeyWACode] == null ? "" : r.OtherFormData![OKeyWACode].ToString()!),
                              OverTimeRequest__UnitName = this.UnitName(r.OtherFormData![OKeyUnitID] == null ? "" : r.OtherFormData![OKeyUnitID].ToString()),
                              OverTimeRequest__UnitCode = r.OtherFormData![OKeyUnitID] == null ? "" : r.OtherFormData![OKeyUnitID].ToString(),
                             
                              #endregion

                              CreationDate = r.CreationTime.ToLongPersianDateString(),
                          }).ToPagingResultAsync();
            #endregion
        }
        #endregion

      
    }

}
