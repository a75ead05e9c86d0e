/*
 * Serves paged grids and initiator details for overtime requests. The constructor builds a unit of
 * work over the same context and mapper given to the base class. Both interface paging methods go
 * through one private helper, which hands the filter and its DisplayUserName to the shared
 * GetOverTimeRequestGridData. GetInitiatorProps queries through the unit of work and projects one
 * request down to a three-string tuple.
 */
#nullable enable

using System.Linq;
using System;
using System.Threading.Tasks;
using System.Linq.Expressions;

using AutoMapper;
using AutoMapper.QueryableExtensions;

using Models.Workflow.AdministrativeRequests;
using Models.Workflow.AdministrativeRequests.Dto;
using Models.Workflow.CrossTable.RequestsRelated;

using BLL.Workflow._IAppServices;
using BLL.Workflow._IAppServices.AdministrativeRequests;

using DAL.Workflow;
using DAL.Workflow.ApplicationContext;

using DALTATO.ExtensionMethods.Paging;
using Microsoft.AspNetCore.Http;
using BLL.Workflow.AppServices.Filters;

namespace BLL.Workflow.AppServices.AdministrativeRequests
{
    public partial class OverTimeRequestAppService
        : WFCommonRequestFunctions,
        IOverTimeRequestAppService,
        ILogData,
        ISendMailData
    {
        public OverTimeRequestAppService(WorkflowContext context, IMapper mapper) : base(context, mapper)
        {
            // The repository is built from the same context and mapper passed to the base
            // constructor, so both query paths use one context.
            RepoUOW = new UnitOfWork<OverTimeRequest>(context, mapper);
        }

        private UnitOfWork<OverTimeRequest> RepoUOW { get; }

        /// <summary>
        /// Unlike the lookup in GetInitiatorProps, this exposes the overtime set with no filter on
        /// deleted rows.
        /// </summary>
        private IQueryable<OverTimeRequest> Requests => Context.OverTimeRequests;

        private Task<PagingResult<OverTimeRequestGridDto>> GetOverTimeRequestsPage(OverTimeRequestFilter filter)
        {
            // The user scope is read from the filter itself rather than taken as a separate
            // argument.
            return GetOverTimeRequestGridData(filter, filter.DisplayUserName);
        }

        /// <summary>
        /// As an explicit interface implementation, this is callable only through an
        /// IWRequests&lt;OverTimeRequest&gt; reference. It returns null when no non-deleted request
        /// has the given id.
        /// </summary>
        Tuple<string, string, string>? IWRequests<OverTimeRequest>.GetInitiatorProps(decimal id)
        {
            // The tuple order is employee name, department name, creator. Callers read the items
            // by position, so changing this order would silently swap the values. Deleted requests
            // are filtered out before projection. SingleOrDefault throws if more than one row
            // matches the id.
            return Mapper.ProjectTo<OverTimeRequestDto>(RepoUOW.RepoQueries.FindUsingSpecificationProjectionBaseLessOptionsStrongTyped<OverTimeRequestDto>(e => e.Id == id && e.IsDeleted == false)).Select(e => new OverTimeRequestGridDto
            {
                Id = e.Id,
                CreatedBy = e.CreatedBy,

                EmpName = e.EmpName,
                JobName = e.JobName,
                DepName = e.DepName,

                DescriptionLkpId = e.DescriptionLkpId,
                Description = e.Description,

                EmpNumber = e.EmpNumber,
                EmployeeId = e.EmployeeId,

                ExceptionType = e.ExceptionType,
                ExceptionTypeLkpId = e.ExceptionTypeLkpId,
                ExceptionetypeText = e.ExceptionetypeText,

                FromTime = e.FromTime,
                ToTime = e.ToTime,
                DateOvertime = e.DateOvertime,

                OverTimeType = e.OverTimeType,
                OverTimeTypeLkpId = e.OverTimeTypeLkpId,
                OverTimeText = e.OverTimeText,

                ReasonLkpId = e.ReasonLkpId,
                Reason = e.Reason,

                Notes = e.Notes,
                Closed = e.Closed,
            })
             .Select(e => new Tuple<string, string, string>(e.EmpName,  e.DepName, e.CreatedBy))
             .SingleOrDefault();
        }


        async Task<PagingResult<OverTimeRequestGridDto>?> IOverTimeRequestAppService.GetPage(OverTimeRequestFilter filter)
        {
            // The helper's result is returned unchanged, so the nullable return type never adds a
            // null of its own here.
            return await GetOverTimeRequestsPage(filter);
        }

        async Task<PagingResult<OverTimeRequestGridDto>?> IOverTimeRequestAppService.GetForCurrentUser(OverTimeRequestFilter filter)
        {
            // This runs the same path as GetPage, so any narrowing to the current user comes only
            // from the filter's DisplayUserName.
            return await GetOverTimeRequestsPage(filter);
        }
    }
}
