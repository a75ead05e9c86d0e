/*
 * Base class for request services that share one workflow context and mapper. It turns a user id
 * into the linked person's code and name, and work-area or unit codes into lookup names. Each of
 * these lookups runs as a separate query.
 */
using AutoMapper;
using DAL.Workflow.ApplicationContext;
using SharedKernel.Global.Enums.Common.Lookup;
using System;
using System.Linq;

namespace BLL.Workflow.AppServices
{
    public abstract class WFCommonRequestFunctions(WorkflowContext context, IMapper mapper)
    {
        protected WorkflowContext Context { get; } = context;
        protected IMapper Mapper { get; } = mapper;

        /// <summary>
        /// A missing or deleted user gives "", as does a user with no person or a deleted one;
        /// otherwise the result looks like "P1 - Sara Ahmadi".
        /// </summary>
        protected string GetPersonCodePersonName(Guid userId)
        {
            return Context.Persons
                .Where(p => !p.IsDeleted && Context.Users.Any(u => u.Id == userId && !u.IsDeleted && u.PersonId == p.Id))
                .Select(p => p.PersonCode + " - " + p.PersonName)
                .FirstOrDefault() ?? "";
        }

        protected string WADescription(string code) => LookupName(LookupType.WorkArea, code);

        protected string UnitName(string? unitId) => LookupName(LookupType.Unit, unitId);

        private string LookupName(LookupType type, string? code)
        {
            return Context.Lookups.Where(l => l.Type == type && l.Code == code).Select(l => l.Name).FirstOrDefault() ?? "";
        }
    }
}
