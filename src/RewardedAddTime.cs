using UnityEngine;
using UnityEngine.UI;
using System; 

public class RewardedAddTime : MonoBehaviour {

    DateTime nowTime; // timespans define
    long lastTicks; // ticks save
    long elapsedTicks;
    TimeSpan elapsedSpan;
    /// <summary>
    /// Two hours between rewarded ads, counted in seconds.
    /// </summary>
    int totalWaitSeconds = 7200; // wait point (seconds)
    public double elapsedSeconds;
    DataControl DC;
    bool addTime;
    string timeText; // remain time cntrol
    Text addText;
    Button addButton;

	public void Start () { 
        DC = GameObject.Find("GameData").GetComponent<DataControl>();
        lastTicks = DC.lastTicks; // last time point calling (old time point)
        nowTime = DateTime.Now; // now time point calling (new time point)
        // DC.lastTicks must be DateTime ticks at 10,000,000 per second, so a gap of 36,000,000,000
        // ticks is 3600 seconds.
        elapsedTicks = nowTime.Ticks - lastTicks; // defining time ticks differance
        elapsedSpan = new TimeSpan(elapsedTicks); // defining time point differance as a timespan
        elapsedSeconds = elapsedSpan.TotalSeconds; // seconds differance calc

        addText = this.gameObject.GetComponent<Text>(); // add component text

        addButton = this.gameObject.transform.parent.gameObject.GetComponent<Button>(); //add button
	}

    private void Update()
    {

        if(elapsedSeconds >= totalWaitSeconds) // if time is end
        {
            addTime = true; // wait cancel true
            // The text shows only while waiting, and the button works only when it is not.
            addText.enabled = !addTime;
            addButton.enabled = addTime;
        }
        else
        {
            addTime = false; // wait cancel false
            addText.enabled = !addTime;
            addButton.enabled = addTime;
            // Counts up per frame, so the clock is read only once, in Start.
            elapsedSeconds += Time.deltaTime;
            float remainTime = totalWaitSeconds - (float)elapsedSeconds;

            float tempHour = remainTime / 3600.0f;
            // For remainTime 5000: 1 hour, (5000 - 3600) / 60 = 23 minutes, 5000 % 60 = 20
            // seconds, giving 1:23:20.
            float tempMin = (remainTime - ((int)tempHour * 3600)) / 60.0f;
            float tempSec = remainTime % 60.0f;

            timeText = ((int)tempHour).ToString() + ":" + ((int)tempMin).ToString("00") + ":" + ((int)tempSec).ToString("00");
            addText.text = timeText; // Writen as an hour, minute and second format
        }
    }


}
