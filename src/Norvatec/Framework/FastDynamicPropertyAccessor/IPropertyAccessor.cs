/*
 * Declares untyped get and set of one value on a target object.
 */
namespace Norvatec.Framework.FastDynamicPropertyAccessor
{
    public interface IPropertyAccessor
    {
        object Get(object target);
        void Set(object target, object value);
    }
}
