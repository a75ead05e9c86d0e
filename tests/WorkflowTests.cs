/*
 * xUnit tests of the overtime service, each over a fresh in-memory database seeded with four
 * requests, plus a check that the migrations apply to an empty SQLite database. They pin down the
 * grid's day-range, task and soft-delete filters, the name and lookup columns, paging through the
 * interface, and the initiator triple.
 */
using AutoMapper;
using BLL.Workflow;
using BLL.Workflow._IAppServices;
using BLL.Workflow._IAppServices.AdministrativeRequests;
using BLL.Workflow.AppServices.AdministrativeRequests;
using BLL.Workflow.AppServices.Filters;
using DAL.Workflow.ApplicationContext;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Migrations.Workflow.Migrations;
using Models.BasicData;
using Models.Workflow;
using Models.Workflow.AdministrativeRequests;
using Models.Workflow.CrossTable.RequestsRelated;
using SharedKernel.Global.Enums.Common.Lookup;
using Xunit;
using static Models.Workflow.Enums;

public class WorkflowTests
{
    /// <summary>
    /// Sara links to person P1 and Ali has none, which drives the empty-name and fallback-name
    /// cases.
    /// </summary>
    static readonly Guid Sara = Guid.NewGuid(), Ali = Guid.NewGuid();
    static readonly DateTime Day = new(2025, 3, 21);

    static OverTimeRequestAppService Service()
    {
        // A new database name on each call keeps the tests from seeing each other's rows.
        var context = new WorkflowContext(new DbContextOptionsBuilder<WorkflowContext>().UseInMemoryDatabase(Guid.NewGuid().ToString()).Options);
        var person = Guid.NewGuid();
        // Seeds request 1 by Sara at 00:30, request 2 by Ali at 23:30 with no work-area code,
        // request 3 deleted at midnight, and request 4 by Sara the next day.
        context.AddRange(
            new Person { Id = person, PersonCode = "P1", PersonName = "Sara Ahmadi" },
            new User { Id = Sara, UserName = "sara", PersonId = person },
            new User { Id = Ali, UserName = "ali" },
            new Lookup { Type = LookupType.WorkArea, Code = "W1", Name = "Workshop" },
            new Lookup { Type = LookupType.Unit, Code = "U1", Name = "Assembly" },
            Request(1, Sara, Day.AddMinutes(30), "W1"),
            Request(2, Ali, Day.AddHours(23.5), null),
            Request(3, Sara, Day, "W1", deleted: true),
            Request(4, Sara, Day.AddDays(1), "W1"));
        // The key is decimal, so Find needs 4m; the task is added before SaveChanges and is saved
        // with the request.
        context.Find<OverTimeRequest>(4m)!.AssignedTasks.Add(new AssignedTask { ActionDecision = ActionDecisionEnum.Approved });
        context.SaveChanges();
        return new OverTimeRequestAppService(context, new MapperConfiguration(c => c.AddProfile<WorkflowProfile>()).CreateMapper());
    }

    static OverTimeRequest Request(decimal id, Guid user, DateTime time, string? wa, bool deleted = false) => new()
    {
        Id = id, CreatedById = user, CreationTime = time, IsDeleted = deleted,
        EmpName = "Emp" + id, DepName = "Dep" + id, CreatedBy = "creator" + id,
        OtherFormData = new() { [OKeyWACode] = wa, [OKeyUnitID] = "U1" },
    };

    [Fact]
    public async Task GridFiltersByDayAndAssignedTaskAndSkipsDeletedRequests()
    {
        var service = Service();
        // From and To are both Day: requests 1 and 2 fall inside that day, request 3 is deleted
        // and request 4 is a day later.
        var page = await service.GetOverTimeRequestGridData(new RequestSearchDto { RequestedDateFrom = Day, RequestedDateTo = Day }, false);

        Assert.Equal(new decimal[] { 1, 2 }, page.Items.Select(r => r.Id).Order());
        var row = page.Items.Single(r => r.Id == 1);
        // The personnel column holds the name alone, while the creator column adds the person
        // code.
        Assert.Equal("Sara Ahmadi", row.Request__PersonnelCode_PersonnelName);
        Assert.Equal("P1 - Sara Ahmadi", row.Request__CreatedBy_PersonCode_PersonName);
        Assert.Equal(("W1", "Workshop", "U1", "Assembly"), (row.OverTimeRequest__WACode, row.OverTimeRequest__WA_Name, row.OverTimeRequest__UnitCode, row.OverTimeRequest__UnitName));
        // Day, 21 March 2025, is Friday 1 Farvardin 1404 in the fa-IR calendar.
        Assert.Equal("جمعه 1 فروردین 1404", row.CreationDate);
        // No date range is given here; only request 4 has an approved task.
        var approved = await service.GetOverTimeRequestGridData(new RequestSearchDto { AssignedTaskStatus = ActionDecisionEnum.Approved }, true);
        Assert.Equal(4, approved.Items.Single().Id);
    }

    [Fact]
    public async Task PagingThroughTheInterfaceShowsUserNamesAndNarrowsByCreator()
    {
        IOverTimeRequestAppService service = Service();

        // Ali has no person, so the personnel column falls back to his user name, the creator
        // column is empty, and his null work-area code gives an empty code and name.
        var ali = (await service.GetPage(new OverTimeRequestFilter { DisplayUserName = true }))!.Items.Single(r => r.Id == 2);
        Assert.Equal(("ali", "", "", ""), (ali.Request__PersonnelCode_PersonnelName, ali.Request__CreatedBy_PersonCode_PersonName, ali.OverTimeRequest__WACode, ali.OverTimeRequest__WA_Name));
        // Expects only Sara's rows, without the deleted request 3.
        var mine = await service.GetForCurrentUser(new OverTimeRequestFilter { CreatedById = Sara });
        Assert.Equal(new decimal[] { 1, 4 }, mine!.Items.Select(r => r.Id).Order());
    }

    [Fact]
    public void InitiatorPropsAreEmployeeDepartmentCreator()
    {
        IWRequests<OverTimeRequest> service = Service();

        // The triple is EmpName, DepName and CreatedBy, in that order.
        Assert.Equal(Tuple.Create("Emp1", "Dep1", "creator1"), service.GetInitiatorProps(1));
        // A deleted request gives null, the same as the missing id below.
        Assert.Null(service.GetInitiatorProps(3));
        Assert.Null(service.GetInitiatorProps(99));
    }

    [Fact]
    public void MigrationsApplyOnAnEmptyDatabase()
    {
        // An in-memory SQLite database lives only while its connection stays open, so the
        // connection is opened here and held for the whole test.
        using var connection = new SqliteConnection("DataSource=:memory:");
        connection.Open();
        using var context = new WorkflowContext(new DbContextOptionsBuilder<WorkflowContext>()
            .UseSqlite(connection, o => o.MigrationsAssembly(typeof(updateJobOfferRequest).Assembly.GetName().Name)).Options);

        context.Database.Migrate();

        // Migration ids begin with a timestamp, which sets this expected order.
        Assert.Equal(new[] { "20230731122602_updateJobOfferRequest", "20250422113209_FingerAreaProjectTables" }, context.Database.GetAppliedMigrations());
    }
}
