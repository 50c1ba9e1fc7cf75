using UnityEngine;

/// <summary>
/// Formats the level's remaining time and sizes its label for the screen.
/// </summary>
public class TimerFormat {

	/// <summary>
	/// Minutes and seconds as "mm:ss". 159 gives "02:39".
	/// </summary>
	public static string FormatTime(int seconds)
	{
		return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
	}

	/// <summary>
	/// Scales a font size from the 800-wide design to the screen, as gui_script scales a width.
	/// </summary>
	public static int getFontSize(int size)
	{
		float percent = (size*100)/800f;

		return (int)((Screen.width*percent)/100);
	}
}
