/*
 * Runs a twenty-question quiz in which a letter name is shown as text and the player taps one of
 * the answer objects named "a" to "d". Start fills the serialized soal entries from the table for
 * the current LanguageSetting.language, records where each numbered page object sits, and calls
 * generateSoal. generateSoal draws an unused random question, shows its page and plays its audio.
 * A correct tap plays a praise clip, adds to the score and calls generateSoal again. After the
 * last question the scores go to Scoreboard and the "Scoreboard" scene loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TebakHijaiyah : MonoBehaviour {

	public AudioClip audioClipDefault;

	private int nomorCurrentSoal;
	
	public int scoreBenar;	
	private AudioClip[] audioJawabanBenar;
	public AudioClip[] audioJawabanBenarIndo;
	public AudioClip[] audioJawabanBenarEnglish;
	public AudioClip audioJawabanSalah;	
	private int scoreSalah;
	
	private int nomorSoal;
	
	[System.Serializable]
	public class SoalHijaiyah{		
		public string nomorCurrentSoal;
		public string isisoal;
		public string jawaban;				
		public AudioClip audioName;		
	}
	public SoalHijaiyah[] soal;	
	private string stringSoal;
	private string jawabanBenar;
	private string jawabanUser;	
	private bool waitingNextSoal;
	public string soalHijaiyahNamePrefix;		

	private GameObject gameObjectTemp;		
	private Vector3[] vectorTransformPosition;	

	/// <summary>
	/// Row i holds question i's display text and its correct answer letter. Start copies row i into
	/// soal[i], so soal can have at most twenty entries.
	/// </summary>
	private string[,] listSoal =  new string[,]				
	{
	{"Ta", "c"},
	{"Syin", "b"},
	{"Kha", "d"},
	{"Ro", "b"},
	{"Jim", "a"},
	{"Fa", "b"},
	{"Nun", "c"},
	{"Ya", "d"},
	{"Sin", "d"},
	{"Shod", "a"},
	{"Mim", "c"},	
	{"Lam", "b"},
	{"Qof", "c"},
	{"Tsa", "b"},
	{"Dzal", "b"},
	{"Zai", "d"},
	{"Tho", "c"},
	{"'Ain", "d"},
	{"Ghoin", "a"},			
	{"Wawu", "c"},
	
	};		

	private string[,] listSoalEnglish =  new string[,]				
	{
		{"Ta", "c"},
		{"Sheen", "b"},
		{"Kha", "d"},
		{"Ro", "b"},
		{"Jeem", "a"},
		{"Fa", "b"},
		{"Noon", "c"},
		{"Ya", "d"},
		{"Seen", "d"},
		{"Shod", "a"},
		{"Meem", "c"},	
		{"Lam", "b"},
		{"Qof", "c"},
		{"Tsa", "b"},
		{"Dzal", "b"},
		{"Zain", "d"},
		{"To", "c"},
		{"'Ain", "d"},
		{"Ghoin", "a"},			
		{"Wa", "c"},		
	};		

	private string availableAnswer = "abcd";
	
	private List<int> latestSoal = new List<int>();
	private int totalSoal = 20;
	
	// Use this for initialization
	void Start () {
		if (LanguageSetting.language.Equals ("Indonesia")) {
			audioJawabanBenar = audioJawabanBenarIndo;
		} else {
			audioJawabanBenar = audioJawabanBenarEnglish;	
			// English also swaps the question table, so both the texts and the answer letters come
			// from listSoalEnglish.
			listSoal = listSoalEnglish;
		}

		// Load Soal dan Jawaban 
		for (int i = 0; i < soal.Length; i++) {
			// Labels the entries "Nomor 1", "Nomor 2" and so on, counting from one.
			soal [i].nomorCurrentSoal = "Nomor " + (i + 1);
			soal[i].isisoal = listSoal[i, 0];
			soal[i].jawaban = listSoal[i, 1];
		}	

		// Get Position of Game Object
		getGameObjectPosition();
		
		// Generate soal
		generateSoal();
	}
	
	void OnGUI() {		
		GUIScale.ResizeGUI();

		// Draw the question
		GUIStyle guiBalanceStyle = new GUIStyle();
        guiBalanceStyle.fontSize = 100;
		guiBalanceStyle.alignment = TextAnchor.MiddleCenter;
		guiBalanceStyle.normal.textColor = Color.black;

		GUIStyle guiBalanceStyleLarge = new GUIStyle();
        guiBalanceStyleLarge.fontSize = 80;
		guiBalanceStyleLarge.alignment = TextAnchor.MiddleCenter;
		guiBalanceStyleLarge.normal.textColor = Color.black;
		
		// Texts longer than three characters use the 80-point style: "Syin" gets 80 points, while
		// "Ta" gets 100.
		if(stringSoal.Length > 3){			
	        GUI.Label(new Rect(370f, 130f, 200f, 300f), stringSoal, guiBalanceStyleLarge);			
		}else{			
	        GUI.Label(new Rect(370f, 130f, 200f, 300f), stringSoal, guiBalanceStyle);
		}	
		
		// Draw skor
		GUIStyle guiBalanceStyleLabel = new GUIStyle();
        guiBalanceStyleLabel.fontSize = 40;
		guiBalanceStyleLabel.alignment = TextAnchor.MiddleCenter;
		guiBalanceStyleLabel.normal.textColor = Color.black;				

		Rect skorBenar = new Rect(113f, 637f, 100f, 200f);
		GUI.Label(skorBenar, this.scoreBenar.ToString(), guiBalanceStyleLabel);

		Rect skorSalah = new Rect(1125f, 637f, 100f, 200f);
		GUI.Label(skorSalah, this.scoreSalah.ToString(), guiBalanceStyleLabel);	
	}

	void Update () {
		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
		// Tapped objects are matched by name against "abcd", so objects named "a" to "d" count as
		// answers.
		if (hit.collider != null && availableAnswer.Contains(hit.collider.gameObject.name)) {			
			// Checked every frame while the pointer is over an answer, so a release or a touch
			// end fires once per tap.
			if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)) {
				this.jawabanUser = hit.collider.gameObject.name;
				
				if (jawabanUser.Equals(jawabanBenar)) {					
					// Suara jawaban benar
					StartCoroutine(playSoundThenGenerateSoal());
				} else {					
					// Wrong taps have no guard, so each one adds one to scoreSalah once its clip
					// ends.
					StartCoroutine(playWrongAnswerSoundThenSetDefault());
				}
			}
		}
	}
	
	/**
	* Generate soal
	*/
	private void generateSoal() {				
		nomorSoal += 1;

		// nomorSoal counts the questions asked, so the twenty-first call ends the round.
		if (nomorSoal <= totalSoal) {			
			this.nomorCurrentSoal = this.getRandomSoal();
			latestSoal.Add(this.nomorCurrentSoal);

			// Menampilkan soal + jawaban
			this.stringSoal = this.soal[this.nomorCurrentSoal].isisoal;
			this.jawabanBenar = this.soal[this.nomorCurrentSoal].jawaban;			
			
			// Display Pages
			this.openPage(this.nomorCurrentSoal + 1);

			// Mainkan audio jika ada (Ada / tidak ada)
			if (this.soal[this.nomorCurrentSoal].audioName != null) {
				audio.clip = this.soal[this.nomorCurrentSoal].audioName;			
				StartCoroutine(this.playSoundThenSetDefault());			
			}			
			
			Debug.Log("Soal ke: " + this.nomorSoal);
		} else {
			// Scoreboard
			Scoreboard.scoreBenar = this.scoreBenar;
			// The scores are stored in Scoreboard's static fields before the scene changes.
			Scoreboard.scoreSalah = this.scoreSalah;
			Scoreboard.totalSoal = this.totalSoal;
			Scoreboard.previousScene = Application.loadedLevelName;

			Application.LoadLevel("Scoreboard");
		}
	}
	
	private int getRandomSoal() {
		// Randomize soal secara random
		int nomor = Random.Range(0, soal.Length);

		// Draws again until the index is neither the current one nor one already asked. Because
		// nomorCurrentSoal starts at 0, index 0 can't come first. With twenty entries, the
		// twentieth draw has exactly one index left.
		if ((nomor == nomorCurrentSoal) || latestSoal.Contains(nomor)) {
			return this.getRandomSoal();
		}

		return nomor;
	}

	/**
	* Method Page
	*/
	private void openPage(int nomorCurrentSoal) {		
		// generateSoal passes index + 1, so index 4 opens page 5: object soalHijaiyahNamePrefix +
		// 5 returns to its start position and every other page moves to x = -200.
		for (int i = 1; i <= this.soal.Length; i++) {
			this.gameObjectTemp = GameObject.Find (this.soalHijaiyahNamePrefix + i);						
			
			if (i != nomorCurrentSoal) {				
				gameObjectTemp.transform.position = new Vector3(-200, 0, 0);
			} else {					
				// Page numbers start at 1 while stored positions start at 0, hence the minus one.
				// getGameObjectPosition must have run before this.
				gameObjectTemp.transform.position = this.vectorTransformPosition[nomorCurrentSoal - 1];
			}			
		}
	}
	
	private void getGameObjectPosition() {				
		vectorTransformPosition = new Vector3[soal.Length];

		for (int i = 0; i < this.soal.Length; i++) {
			this.gameObjectTemp = GameObject.Find (this.soalHijaiyahNamePrefix + (i + 1));
			this.vectorTransformPosition[i] = this.gameObjectTemp.transform.position;
		}		
	}

	/**
	* Play Sound items
	*/
	private IEnumerator playSoundThenSetDefault() {		
		audio.Play ();
		yield return new WaitForSeconds(audio.clip.length);
		audio.clip = audioClipDefault;		
	}

	private IEnumerator playWrongAnswerSoundThenSetDefault() {
		audio.clip = audioJawabanSalah;
		audio.Play ();
		yield return new WaitForSeconds(audio.clip.length);
		audio.clip = audioClipDefault;				

		this.scoreSalah += 1;		
	}

	private IEnumerator playSoundThenGenerateSoal() {
		// A tap again during the praise starts no second scoring.
		if (waitingNextSoal) {
			yield break;
		}
		waitingNextSoal = true;
		int random = Random.Range (0, audioJawabanBenar.Length);

		audio.clip = audioJawabanBenar[random];		
		audio.Play ();
		// The extra half second lets the praise finish before the next question's page and audio
		// replace it. The score rises only after this wait.
		yield return new WaitForSeconds(audio.clip.length + 0.5f);		
		
		this.scoreBenar += 1;
		audio.clip = audioClipDefault;		
		waitingNextSoal = false;
		this.generateSoal();	
	}
}
