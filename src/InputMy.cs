using UnityEngine;

/// <summary>
/// Menu input read once a frame by UpdateState: the vertical axis steps up or down once a press.
/// </summary>
public class InputMy
{
	static float s_vertical = 0, s_prev_vertical = 0;

	public static void UpdateState()
	{
		s_prev_vertical = s_vertical;
		s_vertical = Input.GetAxisRaw("Vertical");
	}

	public static void ClearState()
	{
		s_vertical = 0;
		s_prev_vertical = 0;
	}

	public static bool GetUpKey()
	{
		return s_vertical > 0.5f && s_prev_vertical <= 0.5f;
	}

	public static bool GetDownKey()
	{
		return s_vertical < -0.5f && s_prev_vertical >= -0.5f;
	}

	public static float GetVerticalAxisRaw()
	{
		return s_vertical;
	}
}
