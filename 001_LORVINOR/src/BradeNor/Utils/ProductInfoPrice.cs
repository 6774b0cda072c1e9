/*
 * Empty class with no fields, properties or methods.
 */
namespace BradeNor.Utils;

public class ProductInfoPrice
{
}
