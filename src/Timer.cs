/*
 * Measures seconds since level load minus paused time and reports when each interval of timeDelay
 * has passed. Start finds the TimerDisplay text and zeroes the counters; pause and resume bracket
 * time left out of the count, and Update shows the last computed whole seconds when no interval
 * has just ended.
 */
using UnityEngine;

public class Timer : MonoBehaviour {

	bool  isStarted = false;
	bool  isPaused = false;
	float timeDelay;
	GameObject TimeForDisplay;
	TextMesh TM;
    double start = -1;
	double startTime = -1;
	double seconds = -1;
	double start_paused_seconds = -1;
	double paused_seconds = -1;
	public void reset()
	{
        
		isStarted = false;
		start_paused_seconds = 0;
		paused_seconds = 0;
		isPaused = false;
		start = Time.timeSinceLevelLoad;
		startTime = 0;
        
	}

	// Update is called once per frame
	void Update ()
	{
		if(Toggle() == true)
		{
         
		}
		else
		{
			int t = (int)seconds;
			// Display Timer
			TM.text = t.ToString() + "Seconds";
		}
	}
	public void Start()
	{
		
		TimeForDisplay = GameObject.Find("TimerDisplay");
		TM = TimeForDisplay.GetComponent<TextMesh>();

		reset();
		startTime = 0;
		start = Time.timeSinceLevelLoad;
		isStarted = true;
		isPaused = false;
	}
	public void pause()
	{
		start_paused_seconds = Time.timeSinceLevelLoad;
		isPaused = true;
	}
	public void resume()
	{
		isPaused = false;
		paused_seconds += (Time.timeSinceLevelLoad - start_paused_seconds);
	}
	public void SetTimeDuration( float t)
	{
		timeDelay = t;
	}
	public void Increment(float t)
	{
		// Moving start later shortens elapsed time; past the current time it resets instead of
		// going negative.
		start += t;
		if(start > Time.timeSinceLevelLoad )
		{
			reset();
		}
	}
	public void Decrement(float t)
	{
		// Moving start earlier lengthens elapsed time.
		start -= t;
		if(start < 0)
		{
			reset();
		}
	}
	public int GetElapsedTime()
	{
        
            if (!isPaused)
            {

                seconds = Time.timeSinceLevelLoad - start - paused_seconds;
                return (int)seconds;
            }
            return (int)seconds;
        
	}
	public float GetElapsedSeconds()
	{
        
		if(!isPaused)
		{
			seconds = Time.timeSinceLevelLoad - start - paused_seconds;
			return (float)seconds;
		}
		return (float)seconds;
	}
	public bool Toggle()
	{
		if(!isPaused)
		{
			seconds = Time.timeSinceLevelLoad - start - paused_seconds;
			// For example with timeDelay 5, startTime 7 and seconds 12.3 the gap is 5.3, so it
			// returns true and startTime becomes 12.3.
			if( seconds - startTime >= timeDelay )
			{
				startTime = seconds;
				return true;
			}
			return false;
		}
		return false;

	}

}
