/*
 * Seeds an in-memory workflow database with one person, two users (only mina links to that
 * person), two lookups and three overtime requests, the third soft-deleted. It then builds the
 * overtime service with a mapper from WorkflowProfile and prints grid rows from three queries and
 * two initiator lookups. Finally it applies the migrations to a new SQLite file and lists them.
 */
using AutoMapper;
using BLL.Workflow;
using BLL.Workflow._IAppServices;
using BLL.Workflow._IAppServices.AdministrativeRequests;
using BLL.Workflow.AppServices.AdministrativeRequests;
using BLL.Workflow.AppServices.Filters;
using DAL.Workflow.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Migrations.Workflow.Migrations;
using Models.BasicData;
using Models.Workflow;
using Models.Workflow.AdministrativeRequests;
using Models.Workflow.AdministrativeRequests.Dto;
using SharedKernel.Global.Enums.Common.Lookup;
using static Models.Workflow.Enums;

// The host's part: pick the database, add a few rows, create the service.
var context = new WorkflowContext(new DbContextOptionsBuilder<WorkflowContext>().UseInMemoryDatabase("example").Options);
// reza has no linked person, so his creator column resolves to an empty string.
Guid mina = Guid.NewGuid(), reza = Guid.NewGuid(), person = Guid.NewGuid();
var day = new DateTime(2025, 3, 21, 9, 0, 0);
context.AddRange(
    new Person { Id = person, PersonCode = "1001", PersonName = "Mina Karimi" },
    new User { Id = mina, UserName = "mina", PersonId = person },
    new User { Id = reza, UserName = "reza" },
    new Lookup { Type = LookupType.WorkArea, Code = "WA7", Name = "Paint shop" },
    new Lookup { Type = LookupType.Unit, Code = "U3", Name = "Maintenance" });
// Request n is created on day + (n-1): OT-1 by mina on 21 March, OT-2 by reza on the 22nd, and
// OT-3, soft-deleted, on the 23rd. All three point at WA7 and U3, so both lookups resolve.
for (var id = 1; id <= 3; id++)
    context.Add(new OverTimeRequest
    {
        Id = id, RequestCode = "OT-" + id, CreatedById = id == 2 ? reza : mina, CreatedBy = id == 2 ? "reza" : "mina",
        CreationTime = day.AddDays(id - 1), IsDeleted = id == 3, EmpName = "Employee " + id, DepName = "Maintenance",
        OtherFormData = new() { [OKeyWACode] = "WA7", [OKeyUnitID] = "U3" },
    });
// Queries read saved data, not pending adds, so this call must come before the service is used.
context.SaveChanges();
var service = new OverTimeRequestAppService(context, new MapperConfiguration(c => c.AddProfile<WorkflowProfile>()).CreateMapper());
// The same object, seen through each interface it implements.
IOverTimeRequestAppService api = service;
IWRequests<OverTimeRequest> requests = service;

void Print(string title, IEnumerable<OverTimeRequestGridDto> rows)
{
    Console.WriteLine(title);
    foreach (var r in rows)
        Console.WriteLine($"  {r.Request__RequestCode} | {r.Request__PersonnelCode_PersonnelName} | {r.Request__CreatedBy_PersonCode_PersonName} | {r.OverTimeRequest__WACode} {r.OverTimeRequest__WA_Name} | {r.OverTimeRequest__UnitCode} {r.OverTimeRequest__UnitName} | {r.CreationDate}");
}

// The range covers all three creation times; the tests expect deleted rows to be skipped, so OT-3
// should not appear.
Print("Grid, 2025-03-21 to 2025-03-23:", (await service.GetOverTimeRequestGridData(new RequestSearchDto { RequestedDateFrom = day, RequestedDateTo = day.AddDays(2) }, false)).Items);
Print("GetPage with user names:", (await api.GetPage(new OverTimeRequestFilter { DisplayUserName = true }))!.Items);
// CreatedById narrows the page to reza's requests, here only OT-2.
Print("GetForCurrentUser (reza):", (await api.GetForCurrentUser(new OverTimeRequestFilter { CreatedById = reza, DisplayUserName = true }))!.Items);
Console.WriteLine($"GetInitiatorProps(1): {requests.GetInitiatorProps(1)}");
// No request 9 exists, so the null result prints as "null".
Console.WriteLine($"GetInitiatorProps(9): {requests.GetInitiatorProps(9)?.ToString() ?? "null"}");

// The migrations, on a new SQLite file.
File.Delete("workflow.db");
// The File.Delete call above ignores a missing file. MigrationsAssembly points EF at the assembly
// holding updateJobOfferRequest, so Migrate finds the migrations there.
using var db = new WorkflowContext(new DbContextOptionsBuilder<WorkflowContext>()
    .UseSqlite("Data Source=workflow.db", o => o.MigrationsAssembly(typeof(updateJobOfferRequest).Assembly.GetName().Name)).Options);
db.Database.Migrate();
// Lists the migration ids recorded in the database's history table.
Console.WriteLine("Applied migrations: " + string.Join(", ", db.Database.GetAppliedMigrations()));
