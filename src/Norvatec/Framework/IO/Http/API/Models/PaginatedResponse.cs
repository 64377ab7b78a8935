using System.Collections.Generic;

namespace Norvatec.Framework.IO.Http.API.Models
{
    /// <summary>
    /// One page of Items together with the Paging counters describing it.
    /// </summary>
    public class PaginatedResponse<T>
    {
        public List<T> Items { get; set; }

        public Paging Paging { get; set; }
    }

    public class Paging
    {
        public int PageNumber { get; set; }

        public int PageItems { get; set; }

        public int PageSize { get; set; }

        public int TotalPages { get; set; }

        public int TotalItems { get; set; }
    }
}
