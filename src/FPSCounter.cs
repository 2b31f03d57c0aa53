/*
 * Shows the average frame rate in the attached GUIText, refreshed every updateInterval seconds.
 * Start turns the component off when no GUIText is present. Update adds up each frame's rate and
 * writes their mean once the interval runs out.
 */
using UnityEngine;


[System.Serializable]
public class FPSCounter : MonoBehaviour
{
    public float updateInterval;
    private float accum; // FPS accumulated over the interval
    private int frames; // Frames drawn over the interval
    private float timeleft; // Left time for current interval

    public FPSCounter()
    {
        this.updateInterval = 0.5f;
    }

    public virtual void Start()
    {
        if (!this.guiText)
        {
            print("FramesPerSecond needs a GUIText component!");
            this.enabled = false;
        }
        else
            this.timeleft = this.updateInterval;
    }

    public virtual void Update()
    {
        // Frames with zero delta are skipped so the division below never divides by zero.
        if (UnityEngine.Time.deltaTime == 0)
            return;
        this.timeleft -= UnityEngine.Time.deltaTime;
        // Dividing timeScale by deltaTime gives that frame's rate; for example, deltaTime 0.02 at
        // scale 1 adds 50.
        this.accum += UnityEngine.Time.timeScale / UnityEngine.Time.deltaTime;
        ++this.frames;
        if (this.timeleft > 0)
            return;
        this.guiText.text = (this.accum / this.frames).ToString("f2");
        this.timeleft = this.updateInterval;
        this.accum = 0.0f;
        this.frames = 0;
    }

    public virtual void Main()
    {
    }
}
