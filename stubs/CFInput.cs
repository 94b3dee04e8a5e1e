// Replacement for the touch-controls asset's CFInput: with no touch control on screen it answers
// from UnityEngine.Input, as the asset does.
using UnityEngine;

public static class CFInput
{
	public static bool GetButton(string name)
	{
		return Input.GetButton(name);
	}

	public static bool GetButtonDown(string name)
	{
		return Input.GetButtonDown(name);
	}

	public static float GetAxis(string name)
	{
		return Input.GetAxis(name);
	}
}
