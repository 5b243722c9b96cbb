/*
 * Runs a 20-question quiz in which each question shows a text, a page object and a bubble object,
 * and the player taps an answer object named a, b, c or d. Start picks the language's tables,
 * fills each soal entry from listSoal, records page positions and shows the first question. A
 * right tap plays a random praise clip and then counts the point and moves on; a wrong tap plays a
 * clip and then counts a miss. After the last question the counts go into Scoreboard's static
 * fields and the Scoreboard scene loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TebakHarokat : MonoBehaviour {
	
	[System.Serializable]
	public class SoalHijaiyah{
		public string nomorCurrentSoal;
		public string isisoal;
		public string jawaban;
		public AudioClip audioName;
	}
	
	public AudioClip audioClipDefault;
	
	private int nomorCurrentSoal = 0;
	public int scoreBenar = 0;
	private AudioClip[] audioJawabanBenar;
	public AudioClip[] audioJawabanBenarIndo;
	public AudioClip[] audioJawabanBenarEnglish;
	public AudioClip audioJawabanSalah;
	private int scoreSalah = 0;
	private int nomorSoal = 0;
	public SoalHijaiyah[] soal;
	private string stringSoal;
	private string jawabanBenar;
	private string jawabanUser;
	private bool waitingNextSoal;
	public string soalHijaiyahNamePrefix;
	
	private GameObject gameObjectTemp;
	private GameObject gameObjectBubbleAppear;
	private GameObject gameObjectBubbleDisappear;
	private string activeGender;
	private Vector3[] vectorTransformPosition;
	/// <summary>
	/// Row i gives soal[i] its question text and correct letter. Start reads one row per soal
	/// entry, and generateSoal reads soal up to index totalSoal - 1, so soal needs exactly 20
	/// entries.
	/// </summary>
	private string[,] listSoal = {{"Ta","a"},{"Syi","b"},{"Kha","a"},{"Ru","b"},{"Ja","a"},{"Fu","b"},{"Ni","c"},{"Ya","d"},{"Mu","d"},{"Na","a"},{"Man","d"},{"Lun","b"},{"Qin","c"},{"Tsan","b"},{"Dzin","c"},{"Ad","a"},{"Yukabbiru","c"},{"Awalam","d"},{"Yakuunu","a"},{"Bashiiri","c"}};
	private string[,] listSoalEnglish = {{"Ta","a"},{"Shee","b"},{"Kha","a"},{"Roo","b"},{"Ja","a"},{"Foo","b"},{"Ni","c"},{"Ya","d"},{"Moo","d"},{"Na","a"},{"Man","d"},{"Loon","b"},{"Qeen","c"},{"Tsan","b"},{"Dzeen","c"},{"Ad","a"},{"Yookabbiroo","c"},{"Awalam","d"},{"Yakoonoo","a"},{"Bashiiri","c"}};
	/// <summary>
	/// Checked with Contains, a substring test, so a collider named "bc" would also pass the
	/// filter, though it never equals a single-letter answer.
	/// </summary>
	private string availableAnswer = "abcd";
	private List<int> latestSoal = new List<int>();
	private int totalSoal = 20;

	
	// Use this for initialization
	void Start () {
	
		if(LanguageSetting.language.Equals("Indonesia")){
			audioJawabanBenar = audioJawabanBenarIndo;
		}else{
			audioJawabanBenar = audioJawabanBenarEnglish;
			listSoal = listSoalEnglish;
		}
		
		for(int i = 0;i<soal.Length;i++){
			soal[i].nomorCurrentSoal = "Nomor "+(i+1);
			soal[i].isisoal = listSoal[i,0];
			soal[i].jawaban = listSoal[i,1];
		}
		Debug.Log(LanguageSetting.language);
		getGameObjectPosition();
		generateSoal();
	}
	
	void OnGUI(){
		int tempPosX;
		GUIScale.ResizeGUI();
		GUIStyle mystyle = new GUIStyle();
		mystyle.fontSize = 100;
		mystyle.alignment = TextAnchor.MiddleCenter;
        mystyle.normal.textColor = Color.black;
        
        GUIStyle mystyle2 = new GUIStyle();
		mystyle2.fontSize = 60;
		mystyle2.alignment = TextAnchor.MiddleCenter;
        mystyle2.normal.textColor = Color.black;
        
        if(activeGender.Equals("cowok")){
        	tempPosX = 370;
        }else{
        	tempPosX = 700;
        }
        
        // Text longer than four characters uses the 60-point style: "Yukabbiru" has 9 characters
        // and gets 60, while "Ta" gets 100.
        if(stringSoal.Length>4){
        	GUI.Label(new Rect(tempPosX,130,200,300), stringSoal,mystyle2);
        }else{
        	GUI.Label(new Rect(tempPosX,130,200,300), stringSoal,mystyle);
        }
        
        
        GUIStyle mystyle3 = new GUIStyle();
		mystyle3.fontSize = 40;
		mystyle3.alignment = TextAnchor.MiddleCenter;
        mystyle3.normal.textColor = Color.black;
        // Positions are in the 1280 by 800 space set up by GUIScale.ResizeGUI above.
        Rect posLabel = new Rect(113,637,100,200);
        GUI.Label(posLabel, scoreBenar.ToString(),mystyle3);
        
        posLabel = new Rect(1125,637,100,200);
        GUI.Label(posLabel, scoreSalah.ToString(),mystyle3);
	}
	
	// Update is called once per frame
	void Update () {
		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition),Vector2.zero);
		if(hit.collider != null && availableAnswer.Contains(hit.collider.gameObject.name)){
			
			if(Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)){
				jawabanUser = hit.collider.gameObject.name;
				if(jawabanUser.Equals(jawabanBenar)){
					StartCoroutine(playSoundThenGenerateSoal());
				}else{
					StartCoroutine(playWrongAnswerSoundThenSetDefault());
				}
			}
		}
	}
	
	/// <summary>
	/// Questions come in a fixed order. nomorSoal is the next index and pages are numbered from 1,
	/// so the first call shows soal[0] on page prefix + 1 and then sets nomorSoal to 1. Once
	/// nomorSoal reaches totalSoal, the next call ends the quiz.
	/// </summary>
	void generateSoal(){
		if(nomorSoal < totalSoal){
			latestSoal.Add(nomorSoal);
			stringSoal = soal[nomorSoal].isisoal;
			jawabanBenar = soal[nomorSoal].jawaban;
		
				openPage(nomorSoal + 1);
				if(soal[nomorSoal].audioName!=null){
				
					audio.clip = soal[nomorSoal].audioName;	
					StartCoroutine(playSoundThenSetDefault());
				}
					
			nomorSoal++;
			Debug.Log("Soal ke: "+nomorSoal);
			
		}else{
			Scoreboard.scoreBenar = scoreBenar;
			Scoreboard.scoreSalah = scoreSalah;
			Scoreboard.totalSoal = totalSoal;
			Scoreboard.previousScene = Application.loadedLevelName;
			Application.LoadLevel("Scoreboard");
		}
	}
	
	/// <summary>
	/// Draws from 0 to soal.Length - 1 and recurses to draw again when the index equals the
	/// nomorCurrentSoal field or is already in latestSoal.
	/// </summary>
	int getRandomSoal(){
		int getSoal = Random.Range(0,soal.Length);
		
		if(getSoal==nomorCurrentSoal || latestSoal.Contains(getSoal)){
			return getRandomSoal();
		}else{
			return getSoal;
		}
	}
	
	void openPage(int nomorCurrentSoal){
		
		for(int i = 1;i<=soal.Length;i++){
			gameObjectTemp = GameObject.Find(soalHijaiyahNamePrefix+i);
			if(i!=nomorCurrentSoal){
				Vector3 vector = new Vector3(-200,0,0);
	 			gameObjectTemp.transform.position = vector;
			}else{
				gameObjectTemp.transform.position = vectorTransformPosition[nomorCurrentSoal-1]; 
			}
			// Pages 11 to 15 get the "cewek" bubble and all others get "cowok"; showBubble runs on
			// each loop pass with the same argument.
			if(nomorCurrentSoal>=11 && nomorCurrentSoal <=15){
			 	showBubble("cewek");
			}else{
				showBubble("cowok");
			}
		}
	}
	
	void getGameObjectPosition(){
		vectorTransformPosition = new Vector3[soal.Length];
		for(int i = 0;i<soal.Length;i++){
			gameObjectTemp = GameObject.Find(soalHijaiyahNamePrefix+(i+1));
			vectorTransformPosition[i] = gameObjectTemp.transform.position;
		}
	}
	
	/// <summary>
	/// Also records activeGender, which OnGUI uses to place the question text at x 370 for "cowok"
	/// or at 700 otherwise.
	/// </summary>
	void showBubble(string gender){
		activeGender = gender;
		string removeGender;
		Vector3 posBubbleAppear;
		if(gender.Equals("cewek")){
			removeGender = "cowok";
 			posBubbleAppear = new Vector3(1.99f,1.3f,0);
		}else{
			removeGender = "cewek"; 
 			posBubbleAppear = new Vector3(-2.2f,0.89f,0);	
		}
		
		Vector3 posBubbleDisappear = new Vector3(-200,0,0);
		
		gameObjectBubbleAppear = GameObject.Find("bubble_"+gender);
		gameObjectBubbleDisappear = GameObject.Find("bubble_"+removeGender);
		
		gameObjectBubbleAppear.transform.localPosition = posBubbleAppear;
 		gameObjectBubbleDisappear.transform.position = posBubbleDisappear;
	}
	
	IEnumerator playSoundThenSetDefault(){
		audio.Play();
		yield return new WaitForSeconds(audio.clip.length);
		audio.clip = audioClipDefault;
	}
	
	/// <summary>
	/// The miss counts only after the clip ends, and each wrong tap starts its own coroutine, so
	/// two taps add two.
	/// </summary>
	IEnumerator playWrongAnswerSoundThenSetDefault(){
		audio.clip = audioJawabanSalah;
		audio.Play();
		yield return new WaitForSeconds(audio.clip.length);
		audio.clip = audioClipDefault;
		scoreSalah++;
	}
	
	IEnumerator playSoundThenGenerateSoal(){
		// A tap again during the praise starts no second scoring.
		if(waitingNextSoal){
			yield break;
		}
		waitingNextSoal = true;
		
		int random = Random.Range(0,audioJawabanBenar.Length);
		
		audio.clip = audioJawabanBenar[random];	
		audio.Play();
		// scoreBenar rises only after the clip plus half a second and before generateSoal, so the
		// last right answer is already counted when the scores are copied to Scoreboard.
		yield return new WaitForSeconds(audio.clip.length+0.5f);
		
		scoreBenar++;
		
		audio.clip = audioClipDefault;
		waitingNextSoal = false;
		generateSoal();
	}
}
