using UnityEngine;

/// <summary>
/// An int that is kept in memory offset by rad, so the plain number is not found there. The stored
/// form, value + rad, is what SaveGame saves as the "Ex" check value.
/// </summary>
public class _Int : MonoBehaviour {
	public static int rad = 7919;
	public static bool Hack;
	int _value = rad;

	public void Set(int value)
	{
		_value = value + rad;
	}
	public int Get()
	{
		return _value - rad;
	}
	public void Add(int value)
	{
		_value += value;
	}
	public int GetNativeEx()
	{
		return _value;
	}
	public static int operator *(_Int a, int b)
	{
		return a.Get() * b;
	}
}
