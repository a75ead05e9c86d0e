/*
 * Search criteria for the overtime grid, plus a switch to show user names.
 */
using Models.Workflow;

namespace BLL.Workflow.AppServices.Filters
{
    public class OverTimeRequestFilter : RequestSearchDto
    {
        public bool DisplayUserName { get; set; }
    }
}
