/*
 * Looks up a resource by a ResourceKeys value, either untyped or as T.
 */
namespace BradeNor.Resources;

public interface IResourceService
{
	object Get(ResourceKeys key);

	T Get<T>(ResourceKeys key);
}
