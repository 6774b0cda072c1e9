/*
 * One parameterless Cleanup method that implementing types must provide.
 */
namespace BradeNor
{
    public interface ICleanupable
    {
        public void Cleanup();
    }
}
