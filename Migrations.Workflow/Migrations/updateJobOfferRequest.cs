/*
 * EF Core migration. Up creates the JobOfferRequests table with a required int Id as primary key
 * PK_JobOfferRequests and a nullable JobTitle string. Down drops the table, so rolling back loses
 * any rows in it.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Workflow.Migrations
{
    public partial class updateJobOfferRequest : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "JobOfferRequests",
                columns: table => new
                {
                    Id = table.Column<int>(nullable: false),
                    JobTitle = table.Column<string>(nullable: true)
                },
                constraints: table => table.PrimaryKey("PK_JobOfferRequests", x => x.Id));
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(name: "JobOfferRequests");
        }
    }
}
