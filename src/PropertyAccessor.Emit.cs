using System;
using System.Reflection;
using System.Reflection.Emit;
using Norvatec.Framework.FastDynamicPropertyAccessor;

internal partial class PropertyAccessor
{
	/// <summary>
	/// Builds the accessor: the property's getter and setter called through dynamic methods, the
	/// target and the value passed boxed.
	/// </summary>
	private void Init()
	{
		var property = _declaringType.GetProperty(_propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		_emittedAccessor = new EmittedAccessor(
			_canRead ? (Func<object, object>)Emit(property, property.GetGetMethod(true), typeof(Func<object, object>)) : null,
			_canWrite ? (Action<object, object>)Emit(property, property.GetSetMethod(true), typeof(Action<object, object>)) : null);
	}

	private static Delegate Emit(PropertyInfo property, MethodInfo accessor, Type delegateType)
	{
		var isGetter = delegateType == typeof(Func<object, object>);
		var method = new DynamicMethod(accessor.Name, isGetter ? typeof(object) : null,
			isGetter ? new[] { typeof(object) } : new[] { typeof(object), typeof(object) }, property.DeclaringType.Module, true);
		var il = method.GetILGenerator();
		il.Emit(OpCodes.Ldarg_0);
		il.Emit(property.DeclaringType.IsValueType ? OpCodes.Unbox : OpCodes.Castclass, property.DeclaringType);
		if (!isGetter)
		{
			il.Emit(OpCodes.Ldarg_1);
			il.Emit(OpCodes.Unbox_Any, property.PropertyType);
		}
		il.Emit(property.DeclaringType.IsValueType ? OpCodes.Call : OpCodes.Callvirt, accessor);
		if (isGetter && property.PropertyType.IsValueType)
			il.Emit(OpCodes.Box, property.PropertyType);
		il.Emit(OpCodes.Ret);
		return method.CreateDelegate(delegateType);
	}

	private sealed class EmittedAccessor : IPropertyAccessor
	{
		private readonly Func<object, object> get;
		private readonly Action<object, object> set;

		internal EmittedAccessor(Func<object, object> get, Action<object, object> set)
		{
			this.get = get;
			this.set = set;
		}

		public object Get(object target) => get(target);

		public void Set(object target, object value) => set(target, value);
	}
}
