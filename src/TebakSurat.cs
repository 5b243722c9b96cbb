/*
 * Runs a three-question quiz in which a picture on the "pic_soal" object is the question and four
 * text choices are drawn at fixed spots for the answer objects "a" to "d". Start gives each
 * question a random correct letter and then calls generateSoal. generateSoal draws an unused
 * question, shows its sprite and sets jawabanBenar. OnGUI then draws the correct text in that
 * letter's slot and the three other texts in the remaining slots. A correct tap scores after a
 * praise clip and moves on, and after the third question the scores go to Scoreboard.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TebakSurat : MonoBehaviour {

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
		public Sprite soal;
		public string jawaban;				
		public AudioClip audioName;		
	}
	public SoalHijaiyah[] soal;
	private string stringSoal;
	public string jawabanBenar;
	private string jawabanUser;	
	private bool waitingNextSoal;
	public string soalHijaiyahNamePrefix;		

	private GameObject gameObjectTemp;		
	private GameObject gameObjectBubbleAppear;		
	private GameObject gameObjectBubbleDisappear;
	private string activeGender;
	
	private Vector3[] vectorTransformPosition;	

	// Sprite rendering
	private SpriteRenderer spriteRenderer;	

	/// <summary>
	/// Each row is one question: column 0 holds the right answer text and columns 1 to 3 hold the
	/// other choices. OnGUI reads row nomorCurrentSoal, so soal must not have more entries than
	/// these three rows.
	/// </summary>
	private string[,] listSoal =  new string[,]				
	{
		{"QS Al-Falaq ayat 3", 
			"QS Al-Fatihah", 
			"QS An-Nas", 
			"QS At-Taubah"},		
		{"QS An-Nas ayat 4", 
			"QS Al-Fatihah", 
			"QS Al-Maidah", 
			"QS At-Taubah"},
		{"QS Al-Quraisy ayat 3", 
			"QS Al-Fatihah", 
			"QS An-Nas", 
			"QS At-Taubah"}	
	};		
	/// <summary>
	/// Slot i, taken in the order of "abcd", draws its label at this x and y, which gives two
	/// columns by two rows.
	/// </summary>
	private int[,] pilihanGandaPosition = new int[,] {
		{330,350},
		{748, 350},
		{330, 490},
		{748, 490}
	};

	private string availableAnswer = "abcd";
	
	private List<int> latestSoal = new List<int>();																						
	private int totalSoal = 3;	
	
	// Use this for initialization
	void Start () {
		spriteRenderer = GetComponent<SpriteRenderer>();		

		if (LanguageSetting.language.Equals ("Indonesia")) {
			audioJawabanBenar = audioJawabanBenarIndo;
		} else {
			audioJawabanBenar = audioJawabanBenarEnglish;	
		}

		// Load Soal dan Jawaban 
		for (int i = 0; i < soal.Length; i++) {
			soal [i].nomorCurrentSoal = "Nomor " + (i + 1);

			// Randomize jawaban untuk reducing false positive by luck
			int randomJawaban = Random.Range(0, availableAnswer.Length);
			// The correct letter is drawn at random for each question rather than taken from a
			// table. jawabanBenar keeps the last draw only until generateSoal overwrites it.
			jawabanBenar = availableAnswer[randomJawaban].ToString();

			soal[i].jawaban = jawabanBenar;
		}
		
		Debug.Log (LanguageSetting.language);
		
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

		List<string> listPertanyaan = new List<string>();
		
		// Create soal
		GUIStyle guiStyle2 = new GUIStyle();
		guiStyle2.fontSize = 30;
		guiStyle2.alignment = TextAnchor.MiddleCenter;
		guiStyle2.normal.textColor = Color.black;

		// For example, with jawabanBenar "c", slot a shows column 1, b shows column 2, c shows
		// column 0 and d shows column 3. pilihGanda advances only on the wrong slots.
		for (int i = 0, pilihGanda = 1; i < availableAnswer.Length; i++) {			
			if (!availableAnswer[i].ToString().Equals(jawabanBenar)) {
		        GUI.Label(new Rect(this.pilihanGandaPosition[i, 0], this.pilihanGandaPosition[i, 1], 200f, 300f), listSoal [nomorCurrentSoal, pilihGanda], guiStyle2);
				pilihGanda += 1;
			} else {
		        GUI.Label(new Rect(this.pilihanGandaPosition[i, 0], this.pilihanGandaPosition[i, 1], 200f, 300f), listSoal [nomorCurrentSoal, 0], guiStyle2);
			}			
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
		// The tapped object's name, "a" to "d", is compared with jawabanBenar, which is the letter
		// whose slot holds column 0.
		if (hit.collider != null && availableAnswer.Contains(hit.collider.gameObject.name)) {			
			if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)) {
				this.jawabanUser = hit.collider.gameObject.name;
				
				if (jawabanUser.Equals(jawabanBenar)) {					
					// Suara jawaban benar
					StartCoroutine(playSoundThenGenerateSoal());
				} else {					
					// Each wrong tap adds to scoreSalah once its clip ends, because
					// waitingNextSoal does not hold these taps back.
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

		// With totalSoal at 3, the fourth call passes the scores to Scoreboard and loads that
		// scene.
		if (nomorSoal <= totalSoal) {			
			this.nomorCurrentSoal = this.getRandomSoal();
			latestSoal.Add(this.nomorCurrentSoal);

			// Menampilkan soal + jawaban			
			gameObjectTemp = GameObject.Find("pic_soal");			
			// The SpriteRenderer found in Start is replaced by the one on "pic_soal", which is
			// where the question picture shows.
			this.spriteRenderer = this.gameObjectTemp.GetComponent<SpriteRenderer>();
			this.spriteRenderer.sprite = this.soal[this.nomorCurrentSoal].soal;
			this.jawabanBenar = this.soal[this.nomorCurrentSoal].jawaban;			
			
			Debug.Log("Soal ke: " + this.nomorCurrentSoal);
		} else {
			// Scoreboard
			Scoreboard.scoreBenar = this.scoreBenar;
			Scoreboard.scoreSalah = this.scoreSalah;
			Scoreboard.totalSoal = this.totalSoal;
			Scoreboard.previousScene = Application.loadedLevelName;

			Application.LoadLevel("Scoreboard");
		}
	}
	
	private int getRandomSoal() {
		// Randomize soal secara random
		int nomor = Random.Range(0, soal.Length);

		// Draws again until the index is new. Because nomorCurrentSoal starts at 0, index 0 is
		// never first, and with three entries the third draw has one index left.
		if ((nomor == nomorCurrentSoal) || latestSoal.Contains(nomor)) {
			return this.getRandomSoal();
		}

		return nomor;
	}

	/**
	* Method Page
	*/
	private void openPage(int nomorCurrentSoal) {		
		for (int i = 1; i <= this.soal.Length; i++) {
			this.gameObjectTemp = GameObject.Find (this.soalHijaiyahNamePrefix + i);						
			
			if (i != nomorCurrentSoal) {				
				gameObjectTemp.transform.position = new Vector3(-200, 0, 0);
			} else {					
				// Needs vectorTransformPosition to be filled by getGameObjectPosition first. Page
				// numbers count from one, while stored positions count from zero.
				gameObjectTemp.transform.position = this.vectorTransformPosition[nomorCurrentSoal - 1];
			}			
			
			// Randomize bubble open
			if (nomorCurrentSoal >= 11 && nomorCurrentSoal <= 15) {
				// This runs on every loop pass: pages 11 to 15 pass "cewek" to showBubble, and
				// every other page passes "cowok".
				this.showBubble("cewek");
			} else {
				this.showBubble("cowok");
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

	private void showBubble(string gender) {
		this.activeGender = gender;

		Vector3 gameObjectBubbleAppearDefaultPosition = new Vector3(1.99f, 1.3f, 0.00f);
		Vector3 gameObjectOutSidePosition = new Vector3(-200, 0, 0);		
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
		// The score rises and the next question appears only after the praise clip plus half a
		// second.
		yield return new WaitForSeconds(audio.clip.length + 0.5f);		
		
		this.scoreBenar += 1;
		audio.clip = audioClipDefault;		
		waitingNextSoal = false;
		this.generateSoal();	
	}
}
