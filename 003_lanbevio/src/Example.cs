using UnityEngine; 

public class example : MonoBehaviour 
{ 
    // The interval in seconds from the last fps update 
    public float updateInterval = 0.5F;

    // The FPS which is displayed, updated every updateInterval 
    float fps = 0; 
    private double lastInterval;    // Last interval end time 
    private int frames = 0;   // Frames over current interval 
    void Start() 
    { 
        lastInterval = Time.realtimeSinceStartup; 
        frames = 0; 
    }
    void OnGUI()
    {
        GUILayout.Label(" " + fps.ToString("f2"));
    }
    void Update() 
    { 
        //Measure average frames per second
        ++frames; 
        float timeNow = Time.realtimeSinceStartup; 
        // Uses real time, so the reading ignores Time.timeScale.
        if (timeNow > lastInterval + updateInterval) 
        { 
            // Average over the interval: 30 frames in 0.5 s gives 60.
            fps = (float)(frames / (timeNow - lastInterval));
            frames = 0;
            lastInterval = timeNow;
        } 
    } 
}
