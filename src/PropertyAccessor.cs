using System;
using System.Reflection.Emit;
using System.Collections;
using Norvatec.Framework.FastDynamicPropertyAccessor;

/// <summary>
/// Reads and writes a named property through a lazily created accessor
/// </summary>
internal partial class PropertyAccessor : IPropertyAccessor
{
	private Type _declaringType;
	private string _propertyName;
	private Type _propertyType;
	private IPropertyAccessor _emittedAccessor;
	private Hashtable _typeHash;
	private bool _canRead;
	private bool _canWrite;

	/// <summary>
	/// The read check runs before Init, so asking for a missing getter throws without building the
	/// accessor.
	/// </summary>
	public object Get(object target)
	{
		if (!_canRead)
			throw new PropertyAccessException(string.Format("Property \"{0}\" does not have a get method.", _propertyName));

		// The accessor is built on the first get or set and reused afterwards.
		if (_emittedAccessor == null)
			Init();

		return _emittedAccessor.Get(target);
	}

	public void Set(object target, object value)
	{
		// The write check runs before Init, so asking for a missing setter throws without building
		// the accessor.
		if (!_canWrite)
			throw new PropertyAccessException(string.Format("Property \"{0}\" does not have a set method.", _propertyName));

		if (_emittedAccessor == null)
			Init();

		_emittedAccessor.Set(target, value);
	}

	/// <summary>
	/// Gets whether the property supports the get operation
	/// </summary>
	public bool CanGet
	{
		get { return _canRead; }
	}

	/// <summary>
	/// Gets whether the property supports the set operation
	/// </summary>
	public bool CanSet
	{
		get { return _canWrite; }
	}

	/// <summary>
	/// Gets the owner class type
	/// </summary>
	public Type DeclaringType
	{
		get { return _declaringType; }
	}

	/// <summary>
	/// Gets the property type
	/// </summary>
	public Type PropertyType
	{
		get { return _propertyType; }
	}
}
