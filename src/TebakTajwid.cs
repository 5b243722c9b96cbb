/*
 * Runs an eighteen-question quiz in which each question is a page object named
 * soalHijaiyahNamePrefix plus its number, and the player taps an answer object named "a" to "d".
 * Start takes each correct letter from listSoal, records every page's start position and calls
 * generateSoal. generateSoal draws an unused question, moves its page into place and plays its
 * audio if it has any. After the eighteenth question it passes the scores to Scoreboard and loads
 * that scene. OnGUI draws only the two score counters.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TebakTajwid : MonoBehaviour {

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
	public class SoalTajwid{		
		public string nomorCurrentSoal;		
		public string jawaban;				
		public AudioClip audioName;		
	}
	public SoalTajwid[] soal;	
	private string stringSoal;
	private string jawabanBenar;
	private string jawabanUser;	
	private bool waitingNextSoal;
	public string soalHijaiyahNamePrefix;		

	private GameObject gameObjectTemp;		
	private Vector3[] vectorTransformPosition;	

	/// <summary>
	/// Entry i is the correct letter for soal[i], so soal must not have more entries than the
	/// eighteen listed here.
	/// </summary>
	private string[] listSoal = new string[] {
		"a", // No 1
		"b",
		"b",
		"c",
		"b",
		"b",
		"a",
		"d",
		"d",
		"c",
		"d",
		"a",
		"b",
		"b",
		"d",
		"d",
		"c",
		"d",	// No 18
	};
	private string availableAnswer = "abcd";
	
	private List<int> latestSoal = new List<int>();
	private int totalSoal = 18;
	
	// Use this for initialization
	void Start () {
		if (LanguageSetting.language.Equals ("Indonesia")) {
			audioJawabanBenar = audioJawabanBenarIndo;
		} else {
			audioJawabanBenar = audioJawabanBenarEnglish;	
		}

		// Load Soal dan Jawaban 
		for (int i = 0; i < soal.Length; i++) {
			soal [i].nomorCurrentSoal = "Nomor " + (i + 1);
			soal[i].jawaban = listSoal[i];
		}	

		// Get Position of Game Object
		getGameObjectPosition();
		
		// Generate soal
		generateSoal();
	}
	
	void OnGUI() {		
		GUIScale.ResizeGUI();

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
		// Only objects whose names occur in "abcd" count as answers.
		if (hit.collider != null && availableAnswer.Contains(hit.collider.gameObject.name)) {			
			if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)) {
				this.jawabanUser = hit.collider.gameObject.name;
				
				if (jawabanUser.Equals(jawabanBenar)) {					
					// Suara jawaban benar
					StartCoroutine(playSoundThenGenerateSoal());
				} else {					
					// waitingNextSoal does not hold back wrong taps, so each one adds to
					// scoreSalah after its clip ends.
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

		// nomorSoal counts the calls, so the nineteenth call ends the round.
		if (nomorSoal <= totalSoal) {			
			this.nomorCurrentSoal = this.getRandomSoal();
			latestSoal.Add(this.nomorCurrentSoal);

			// Menampilkan soal + jawaban			
			this.jawabanBenar = this.soal[this.nomorCurrentSoal].jawaban;			
			
			// Display Pages
			this.openPage(this.nomorCurrentSoal + 1);

			// Mainkan audio jika ada (Ada / tidak ada)
			if (this.soal[this.nomorCurrentSoal].audioName != null) {
				audio.clip = this.soal[this.nomorCurrentSoal].audioName;			
				// The question clip plays first, and then audioClipDefault is put back as the
				// source's clip.
				StartCoroutine(this.playSoundThenSetDefault());			
			}			
			
			Debug.Log("Soal ke: " + this.nomorSoal);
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

		// Draws again until the index is new and differs from the current one. Because
		// nomorCurrentSoal starts at 0, index 0 can't be first. When soal has eighteen entries,
		// the eighteenth draw has exactly one index left.
		if ((nomor == nomorCurrentSoal) || latestSoal.Contains(nomor)) {
			return this.getRandomSoal();
		}

		return nomor;
	}

	/**
	* Method Page
	*/
	private void openPage(int nomorCurrentSoal) {		
		// generateSoal passes index + 1, so index 0 shows page 1 and moves every other page to x =
		// -200.
		for (int i = 1; i <= this.soal.Length; i++) {
			this.gameObjectTemp = GameObject.Find (this.soalHijaiyahNamePrefix + i);						
			
			if (i != nomorCurrentSoal) {				
				gameObjectTemp.transform.position = new Vector3(-200, 0, 0);
			} else {					
				// Uses the positions that getGameObjectPosition stored in Start; page i reads
				// index i - 1.
				gameObjectTemp.transform.position = this.vectorTransformPosition[nomorCurrentSoal - 1];
			}			
		}
	}
	
	private void getGameObjectPosition() {				
		vectorTransformPosition = new Vector3[soal.Length];

		for (int i = 0; i < this.soal.Length; i++) {
			this.gameObjectTemp = GameObject.Find (this.soalHijaiyahNamePrefix + (i + 1));
			// Records where pages 1 to soal.Length start, before openPage moves any of them away.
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
		// The half second after the praise clip delays both the score and the next question.
		yield return new WaitForSeconds(audio.clip.length + 0.5f);		
		
		this.scoreBenar += 1;
		audio.clip = audioClipDefault;		
		waitingNextSoal = false;
		this.generateSoal();	
	}
}
