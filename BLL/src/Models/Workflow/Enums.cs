/*
 * Decision enums and the OtherFormData keys that hold a request's work-area and unit codes.
 */
namespace Models.Workflow
{
    public static class Enums
    {
        public enum ApprovalDecisionEnum { Approved, Rejected, Returned }

        public enum ActionDecisionEnum { Pending, Approved, Rejected }

        public const string OKeyWACode = "WACode";
        public const string OKeyUnitID = "UnitID";
    }
}
