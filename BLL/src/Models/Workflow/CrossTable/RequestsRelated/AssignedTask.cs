/*
 * A request's task; the grid's AssignedTaskStatus filter matches against its ActionDecision.
 */
using static Models.Workflow.Enums;

namespace Models.Workflow.CrossTable.RequestsRelated
{
    public class AssignedTask
    {
        public int Id { get; set; }
        public ActionDecisionEnum ActionDecision { get; set; }
    }
}
