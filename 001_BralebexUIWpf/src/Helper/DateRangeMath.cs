/*
 * Set operations on inclusive day ranges, all clipped to a bounds range. Normalize turns any input
 * into sorted, disjoint, non-adjacent spans, and Complement, Merge and ExcludeDate work on its
 * output. FromPredicate builds ranges by scanning the bounds one day at a time.
 */
using Bralebex.UI.Wpf.Models;

namespace Bralebex.UI.Wpf.Helper;

/// <summary>
/// Pure, UI-object free set math over <see cref="DateRange"/> collections.
/// </summary>
static class DateRangeMath
{
	public static IReadOnlyList<DateRange> Normalize(IEnumerable<DateRange> ranges, DateRange bounds)
	{
		// Ranges with no overlap with bounds make Intersect yield no value, and they are dropped
		// here.
		var clipped = ranges.Select(r => r.Intersect(bounds))
							.Where(r => r.HasValue)
							.Select(r => r!.Value)
							.OrderBy(r => r.Start.DayNumber)
							.ThenBy(r => r.End.DayNumber)
							.ToList();
		if (clipped.Count == 0)
			return Array.Empty<DateRange>();

		var merged = new List<DateRange>();
		DateRange current = clipped[0];
		for (int i = 1; i < clipped.Count; i++)
		{
			var next = clipped[i];
			// The +1 merges adjacent ranges as well as overlapping ones; for example, days 1–3 and
			// 4–6 become 1–6 because 4 <= 3 + 1.
			if (next.Start.DayNumber <= current.End.DayNumber + 1)
			{
				// Sorting by start does not guarantee a later end, so a range nested inside
				// current keeps current's end.
				var end = next.End > current.End ? next.End : current.End;
				current = new DateRange(current.Start, end);
			}
			else
			{
				merged.Add(current);
				current = next;
			}
		}
		merged.Add(current);
		return merged;
	}

	/// <summary>
	/// dates in <paramref name="bounds"/> NOT covered by <paramref name="allowedRanges"/>.
	/// </summary>
	public static IReadOnlyList<DateRange> Complement(IEnumerable<DateRange> allowedRanges, DateRange bounds)
	{
		var normalized = Normalize(allowedRanges, bounds);
		var result = new List<DateRange>();
		DateOnly cursor = bounds.Start;
		foreach (var r in normalized)
		{
			// Any gap from the cursor to the day before this range starts is uncovered. For
			// example, bounds 1–10 with allowed 3–4 gives 1–2 here and 5–10 after the loop.
			if (cursor < r.Start)
				result.Add(new DateRange(cursor, r.Start.AddDays(-1)));
			// Returning here keeps the cursor from moving past bounds.End, where AddDays could
			// also exceed DateOnly.MaxValue.
			if (r.End >= bounds.End)
				return result;
			cursor = r.End.AddDays(1);
		}
		if (cursor <= bounds.End)
			result.Add(new DateRange(cursor, bounds.End));
		return result;
	}

	public static IReadOnlyList<DateRange> Merge(IEnumerable<DateRange> first, IEnumerable<DateRange> second, DateRange bounds)
		=> Normalize(first.Concat(second), bounds);

	/// <summary>
	/// Builds the ranges of days within <paramref name="bounds"/> for which the per-day predicate reports disabled.
	/// </summary>
	public static IReadOnlyList<DateRange> FromPredicate(DateRange bounds, Func<DateOnly, bool> isDateEnabled)
	{
		var result = new List<DateRange>();
		DateOnly? spanStart = null;
		for (int day = bounds.Start.DayNumber; day <= bounds.End.DayNumber; day++)
		{
			var date = DateOnly.FromDayNumber(day);
			bool enabled = isDateEnabled(date);
			if (!enabled && spanStart is null)
				spanStart = date;
			else if (enabled && spanStart is not null)
			{
				result.Add(new DateRange(spanStart.Value, date.AddDays(-1)));
				spanStart = null;
			}
		}
		// A run of disabled days still open after the last day is closed at bounds.End.
		if (spanStart is not null)
			result.Add(new DateRange(spanStart.Value, bounds.End));
		return result;
	}

	/// <summary>
	/// Normalized <paramref name="ranges"/> with <paramref name="date"/> removed from them.
	/// </summary>
	public static IReadOnlyList<DateRange> ExcludeDate(IEnumerable<DateRange> ranges, DateOnly date, DateRange bounds)
	{
		var normalized = Normalize(ranges, bounds);
		var result = new List<DateRange>();
		foreach (var r in normalized)
		{
			// A range containing the date is split into the parts before and after it, and a
			// one-day range equal to the date disappears.
			if (!r.Contains(date))
			{
				result.Add(r);
				continue;
			}
			if (r.Start < date)
				result.Add(new DateRange(r.Start, date.AddDays(-1)));
			if (date < r.End)
				result.Add(new DateRange(date.AddDays(1), r.End));
		}
		return result;
	}
}
