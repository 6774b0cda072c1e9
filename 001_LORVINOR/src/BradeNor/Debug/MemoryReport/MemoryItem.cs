/*
 * A memory report row: name, count and a probable-leak flag.
 */
namespace BradeNor.Debug.MemoryReport
{
	public record MemoryItem(string Name, int Count, bool ProbableLeak);
}
