/*
 * Draws frame-rate figures in the top-left corner: a smoothed current rate, an average over each
 * refresh period, and the lowest of each seen after a warm-up time. The text turns to the alarm
 * color once the lowest smoothed rate is 30 or below.
 */
using UnityEngine;

public class FPSDisplay : MonoBehaviour
{
	public float refreshTime = 0.5f; 
	public Color color = Color.white;
	public Color alarmColor = Color.red;

	/// <summary>
	/// Minimums only start updating after this many seconds of play.
	/// </summary>
	private float minFramerateTime = 4f;
	private float minFramerate = 666f;
	private float minFps = 666f;

	private float deltaTime;
	private int frameCounter;
	private float timeCounter;
	private float lastFramerate;
	private float totalTime;

	void Update()
	{
		// Exponential moving average: each frame moves 10% of the way toward the new frame time,
		// so 0.02 followed by a 0.03 frame gives 0.021.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
		totalTime += Time.deltaTime;

		if (timeCounter < refreshTime)
		{
			timeCounter += Time.deltaTime;
			frameCounter++;
		}
		else
		{
			lastFramerate = frameCounter / timeCounter;
			frameCounter = 0;
			timeCounter = 0.0f;

			if (totalTime > minFramerateTime)
			{
				minFramerate = Mathf.Min(lastFramerate, minFramerate);
			}
		}
	}

	void OnGUI()
	{
		if (Time.timeScale == 0)
		{
			return;
		}

		float msec = deltaTime * 1000.0f;
		float fps = 1.0f / deltaTime;

		// Realtime
		if (totalTime > minFramerateTime)
		{
			minFps = Mathf.Min(fps, minFps);
		}

		int w = Screen.width, h = Screen.height;

		GUIStyle style = new GUIStyle();

		Rect rect = new Rect(0, 0, w, h * 2 / 100);
		style.alignment = TextAnchor.UpperLeft;
		// The font size is 2% of the screen height, for example 20 px on a 1000 px screen.
		style.fontSize = h * 2 / 100;
		style.normal.textColor = minFps > 30f ? color : alarmColor;
		string text = string.Format("{0:0.} fps (min {1:0.})\navg: {2:0.} fps (min {3:0.})\n{4:0.0} ms ", fps, minFps, lastFramerate, minFramerate, msec);
		GUI.Label(rect, text, style);
	}
}
