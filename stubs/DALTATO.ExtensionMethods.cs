// Stand-in for the unpublished DALTATO extension library: only the members this project calls.
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace DALTATO.ExtensionMethods
{
    public static class DateTimeExtensions
    {
        public static string ToLongPersianDateString(this DateTime date) => date.ToString("dddd d MMMM yyyy", new CultureInfo("fa-IR"));
    }
}

namespace DALTATO.ExtensionMethods.Paging
{
    public class PagingResult<T>
    {
        public List<T> Items { get; set; } = new();
        public int TotalCount { get; set; }
    }

    public static class PagingExtensions
    {
        public static async Task<PagingResult<T>> ToPagingResultAsync<T>(this IQueryable<T> query, int pageIndex = 0, int pageSize = 10)
        {
            return new PagingResult<T>
            {
                TotalCount = await query.CountAsync(),
                Items = await query.Skip(pageIndex * pageSize).Take(pageSize).ToListAsync(),
            };
        }
    }
}
