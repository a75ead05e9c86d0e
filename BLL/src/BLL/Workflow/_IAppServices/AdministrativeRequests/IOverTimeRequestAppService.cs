/*
 * Paging queries of overtime grid rows, driven by the filter; callers must handle a null result,
 * and the service also answers initiator lookups through IWRequests.
 */
using BLL.Workflow.AppServices.Filters;
using DALTATO.ExtensionMethods.Paging;
using Models.Workflow.AdministrativeRequests;
using Models.Workflow.AdministrativeRequests.Dto;
using System.Threading.Tasks;

namespace BLL.Workflow._IAppServices.AdministrativeRequests
{
    public interface IOverTimeRequestAppService : IWRequests<OverTimeRequest>
    {
        Task<PagingResult<OverTimeRequestGridDto>?> GetPage(OverTimeRequestFilter filter);
        Task<PagingResult<OverTimeRequestGridDto>?> GetForCurrentUser(OverTimeRequestFilter filter);
    }
}
