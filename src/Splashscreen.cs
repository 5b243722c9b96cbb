using UnityEngine;
using System.Collections;

/// <summary>
/// Shows a "Loading..." countdown and loads nextLevel when it reaches zero.
/// </summary>
public class Splashscreen : MonoBehaviour {


    //<summary>
    // Durasi walkthrough sebelum memuat scene terkait
    //</summary>
    public int delayTime;


    //<summary>
    // nama scene yang dituju setelah proses loading splashscreen
    //</summary>
    public static string nextLevel;

    /// <summary>
    /// Counts down in OnGUI, which can run several times per frame.
    /// </summary>
    private float timer;


    // Use this for initialization
    void Start () {

        timer = delayTime;
    }
	
	// Update is called once per frame
	void Update () {
	
	}


    //<summary>
    // inisialisasi showing gui
    //</summary>
    void OnGUI()
    {
        //<summary>
        //resize apsect ratio of device
        //</summary>
        GUIScale.ResizeGUI();


        // Halving deltaTime makes the countdown run at half speed, so delayTime 3 takes about 6
        // seconds, or less when OnGUI runs more than once per frame.
        timer = timer - (Time.deltaTime / 2);

        if (timer <= 0)
        {
            timer = 0;
            // nextLevel is static and set by ButtonClick before it opens this scene.
            if (!nextLevel.Equals(string.Empty))
            {
                Application.LoadLevel(nextLevel);
            }
        }

        // The cast truncates, so 2.9 shows as 2.
        int timerSeconds = ((int)timer % 60);

        GUIStyle buttonStyle = new GUIStyle();
        buttonStyle.alignment = TextAnchor.MiddleCenter;
        buttonStyle.normal.textColor = Color.black;
        buttonStyle.fontSize = 40;

        GUI.Label(new Rect(600, 400, 100, 0), "Loading... " + timerSeconds, buttonStyle);
    }



    //untuk menginstruksikan meload scene berikutnya
    //coroutine method
    IEnumerator loadNextScene()
    {
        yield return new WaitForSeconds(delayTime);
        if (!nextLevel.Equals(string.Empty))
        {
            Application.LoadLevel(nextLevel);
        }
    }
}
