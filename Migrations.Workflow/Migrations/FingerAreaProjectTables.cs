using DAL.Workflow.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Workflow.Migrations
{
    [DbContext(typeof(WorkflowContext))]
    [Migration("20250422113209_FingerAreaProjectTables")]
    public partial class FingerAreaProjectTables : Migration
    {
        /// <summary>
        /// Its id timestamp orders it after updateJobOfferRequest when migrations are applied.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "FingerAreas",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    Name = table.Column<string>(nullable: true)
                },
                constraints: table => table.PrimaryKey("PK_FingerAreas", x => x.Id));

            migrationBuilder.CreateTable(
                name: "Projects",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    Name = table.Column<string>(nullable: true)
                },
                constraints: table => table.PrimaryKey("PK_Projects", x => x.Id));
        }

        /// <summary>
        /// Neither table references the other, so the drop order is free. Dropping deletes all
        /// their rows.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(name: "FingerAreas");
            migrationBuilder.DropTable(name: "Projects");
        }
    }
}
