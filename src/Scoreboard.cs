/*
 * Shows a quiz result from static scores filled in before this scene loads. Start turns the
 * wrong-answer count into one to three stars, records the positions of star_1 to star_3, moves the
 * unearned stars to x = -200, and plays audioCheers before switching back to audioDefault. OnGUI
 * draws both counts each frame as outlined text in Indonesian or English.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Scoreboard : MonoBehaviour {

	/// <summary>
	/// Static, so values set by another scene before it loads this one are still there.
	/// </summary>
	public static int scoreBenar;
	public static int scoreSalah;
	public static int totalSoal;
	private int gotStar;
	private List<Vector3> starPosition = new List<Vector3>();
	public static string previousScene = string.Empty;
	public Font font; 
	
	public AudioClip audioCheers;
	public AudioClip audioDefault;
	
	private string scoreBenarLang;
	private string scoreSalahLang;
	
	void Start () {
		
		Debug.Log("Skor Benar: "+scoreBenar + " Skor salah: "+scoreSalah);
		// Stars depend on wrong answers. With totalSoal 20, 20 or more wrong gives 1 star, 11 to
		// 19 gives 2 and fewer gives 3.
		if(scoreSalah >= totalSoal){
			gotStar = 1;
		}else if(scoreSalah>(totalSoal/2)){
			gotStar = 2;
		}else{
			gotStar = 3;
		}
		
		getStarPosition();
		ShowStar(gotStar);
		StartCoroutine(playSoundThenSetDefault());
		
	}
	
	void OnGUI(){
		if(LanguageSetting.language.Equals("Indonesia")){
			scoreBenarLang = "Jawaban Benar: ";
			scoreSalahLang = "Jawaban Salah: ";
			
		}else{
			scoreBenarLang = "Correct Answer: ";
			scoreSalahLang = "Wrong Answer  : ";
		}
		
		Color gold = ConvertColor(189, 117, 13, 255);
		
		GUIStyle mystyle = new GUIStyle();
		mystyle.fontSize = 25;
		mystyle.alignment = TextAnchor.MiddleCenter;
        mystyle.normal.textColor = gold;
        mystyle.font = font;
		Rect label = new Rect(Screen.width/2-60,Screen.height/2-40,100,200);
		DrawOutline(label, scoreBenarLang+scoreBenar, mystyle, Color.white, gold);
		label = new Rect(Screen.width/2-60,Screen.height/2-5,100,200);
		DrawOutline(label, scoreSalahLang+scoreSalah, mystyle, Color.white, gold);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Must run before ShowStar moves the stars, and all three objects must be active for
	/// GameObject.Find to return them.
	/// </summary>
	void getStarPosition(){
		for(int i = 0;i<3;i++){
			GameObject gameObjectTemp = GameObject.Find("star_"+(i+1));
			starPosition.Add(gameObjectTemp.transform.position);
		}
	}
	
	void ShowStar(int nStar){
		// All three stars are first moved to x = -200, then the first nStar are put back; with
		// nStar 2, star_1 and star_2 are shown.
		for(int i = 1;i<=3;i++){
			GameObject gameObjectTemp = GameObject.Find("star_"+i);
			Vector3 vector = new Vector3(-200,0,0);
 			gameObjectTemp.transform.position = vector;
		}
		for(int i = 1;i<=nStar;i++){
			GameObject gameObjectTemp = GameObject.Find("star_"+i);
			gameObjectTemp.transform.position = starPosition[i-1];  
			
		}
	}
	
	public static Color ConvertColor(int r, int g, int b, int a)
    {
        return new Color(r / 255f, g / 255f, b / 255f, a / 255f);
    }
    
    /// <summary>
    /// Draws the text in outColor one pixel left, right, up and down, then in inColor at the
    /// original spot, giving a one-pixel border. The style is changed in place and ends with
    /// inColor as its text colour.
    /// </summary>
    public static void DrawOutline(Rect position, string text, GUIStyle style, Color outColor, Color inColor)
	{
	    GUIStyle backupStyle = style;
	    style.normal.textColor = outColor;
	    position.x--;
	    GUI.Label(position, text, style);
	    position.x += 2;
	    GUI.Label(position, text, style);
	    position.x--;
	    position.y--;
	    GUI.Label(position, text, style);
	    position.y += 2;
	    GUI.Label(position, text, style);
	    position.y--;
	    style.normal.textColor = inColor;
	    GUI.Label(position, text, style);
	    style = backupStyle;
	}
	
	IEnumerator playSoundThenSetDefault(){
		audio.clip = audioCheers;
		audio.Play();
		yield return new WaitForSeconds(audio.clip.length);
		audio.clip = audioDefault;
	}
}
