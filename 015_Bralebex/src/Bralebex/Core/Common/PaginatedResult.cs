namespace Bralebex.Core.Common;

/// <summary>
/// One page of a query result together with the paging figures of the whole result.
/// </summary>
public class PaginatedResult<T>
{
    public List<T> Items { get; set; } = new();

    public int TotalItems { get; set; }

    public int PageSize { get; set; }

    public int TotalPages { get; set; }

    public int CurrentPage { get; set; }
}
