/*
 * AutoMapper maps that copy same-named members from the overtime entity to its DTO, and from one
 * DTO onto another.
 */
using AutoMapper;
using Models.Workflow.AdministrativeRequests;
using Models.Workflow.AdministrativeRequests.Dto;

namespace BLL.Workflow
{
    public class WorkflowProfile : Profile
    {
        public WorkflowProfile()
        {
            CreateMap<OverTimeRequest, OverTimeRequestDto>();
            CreateMap<OverTimeRequestDto, OverTimeRequestDto>();
        }
    }
}
