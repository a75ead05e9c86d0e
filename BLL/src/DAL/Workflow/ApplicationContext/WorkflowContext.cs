/*
 * EF Core context over overtime requests, users, persons and lookups; each set property calls Set
 * on every access. A request's OtherFormData dictionary is stored as one JSON text column, written
 * and read with default serializer options.
 */
using Microsoft.EntityFrameworkCore;
using Models.BasicData;
using Models.Workflow.AdministrativeRequests;
using System.Collections.Generic;
using System.Text.Json;

namespace DAL.Workflow.ApplicationContext
{
    public class WorkflowContext(DbContextOptions<WorkflowContext> options) : DbContext(options)
    {
        public DbSet<OverTimeRequest> OverTimeRequests => Set<OverTimeRequest>();
        public DbSet<User> Users => Set<User>();
        public DbSet<Person> Persons => Set<Person>();
        public DbSet<Lookup> Lookups => Set<Lookup>();

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // After a round trip through the database, the dictionary values come back as
            // JsonElement rather than their original types.
            modelBuilder.Entity<OverTimeRequest>().Property(e => e.OtherFormData).HasConversion(
                v => JsonSerializer.Serialize(v, (JsonSerializerOptions?)null),
                v => JsonSerializer.Deserialize<Dictionary<string, object?>>(v, (JsonSerializerOptions?)null));
        }
    }
}
