/*
 * User, person and lookup rows read by the shared request helpers: a user links to at most one
 * person, users and persons are soft-deleted by a flag, and a lookup names a code within its type.
 */
using SharedKernel.Global.Enums.Common.Lookup;
using System;

namespace Models.BasicData
{
    public class User
    {
        public Guid Id { get; set; }
        public bool IsDeleted { get; set; }
        public string UserName { get; set; } = "";
        public Guid? PersonId { get; set; }
    }

    public class Person
    {
        public Guid Id { get; set; }
        public bool IsDeleted { get; set; }
        public string PersonCode { get; set; } = "";
        public string PersonName { get; set; } = "";
    }

    public class Lookup
    {
        public int Id { get; set; }
        public LookupType Type { get; set; }
        public string Code { get; set; } = "";
        public string Name { get; set; } = "";
    }
}
