/*
 * Pairs a string key with a value of type T and raises change notifications through the base
 * setter; the key can only be set by a constructor.
 */
using Newtonsoft.Json;

namespace Norvatec.Mvvm.ViewModels.Common;

internal class KeyValueViewModel<T> : ViewModel
{
	public KeyValueViewModel(T value) : this(string.Empty, value)
	{
	}

	/// <summary>
	/// Newtonsoft.Json deserializes through this two-argument constructor, so both Key and Value
	/// are restored.
	/// </summary>
	[JsonConstructor]
	public KeyValueViewModel(string key, T value) : base(false)
	{
		Key = key;
		Value = value;
	}

	private string key;

	private T value;
    
	public string Key
	{
		get => key;
		private set => RaiseAndSetIfChanged(ref key, value);
	}

	public T Value
	{
		get => value;
		set => RaiseAndSetIfChanged(ref this.value, value);
	}
}
