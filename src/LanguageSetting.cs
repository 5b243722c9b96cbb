/*
 * Lets the player choose Indonesian or English by tapping objects named "lang_indo" or "lang_eng".
 * The choice goes into PlayerPrefs and the static language field, and only that language's sprites
 * are shown. Each frame, Update first handles a tap. It then reloads language from the saved
 * preference, or from the Android system locale when nothing is saved, and rescales the sprite
 * pairs. The quiz scripts read LanguageSetting.language in their Start, so the value in force when
 * their scene loads picks their audio and texts.
 */
using UnityEngine;
using System.Collections;

public class LanguageSetting : MonoBehaviour {	
	/// <summary>
	/// Static, so it survives scene loads. Update replaces it each frame from the saved preference,
	/// or from the system locale when that locale is "en" or "in".
	/// </summary>
	public static string language = "Indonesia";							// kondisi default bahasa
	
	public Sprite buttonIndo;
	public Sprite buttonEng;
	public string localLanguage;		
	
	[System.Serializable]
	public class SpritesMultilanguage {		
		public string spriteIndo;
		public string spriteEng;
		public float spriteSize;
	}

	/// <summary>
	/// Each entry names one Indonesian and one English object. changeSprites finds both with
	/// GameObject.Find, scales the active one to spriteSize and shrinks the other to zero.
	/// </summary>
	public SpritesMultilanguage[] spriteMultilanguage;		// array untuk nama-nma sprite tulisan
	
	// Use this for initialization
	void Start () {			
	}
	
	// Update is called once per frame
	void Update () {		
		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
		if (hit.collider != null) {                	
            if (hit.collider.gameObject.name.Equals("lang_indo")) {                            
            	if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)) {            	    			
            		audio.Play();        			
            		
            		if (audio.isPlaying) {            			
						// The coroutine plays the clip again and waits its length before setting
						// language and the preference. The switch therefore shows only after the
						// sound ends, and until then Update keeps reading the old saved value.
						StartCoroutine(playSoundThenChangeLanguage("Indonesia"));						
            		}
            	}
            } else if (hit.collider.gameObject.name.Equals("lang_eng")) {
            	if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)) {            	    			
            		audio.Play();        			
            		
            		if (audio.isPlaying) {   
						StartCoroutine(playSoundThenChangeLanguage("English"));						            			
            		}
            	}
            }
        }
        
        // Load preference language disini
		// Jika ada, gunakan yang tersedia pada preference language dan set di lanugage
		// Jika tidak ada, gunakan preference dari system language

        if (PlayerPrefs.GetString("language").Length > 0) {        	
			language = PlayerPrefs.GetString("language");			
		} else {
			// Language inisialisasi dari system android
			this.checkSystemLanguage();        	
		}	
		
		// Call change sprites
		this.changeSprites();
	}
	
	void OnGUI () {	
	}
	
	private void changeSprites () {
		// Ganti semua judul berdasarkan bahasa
		if (language.Equals("Indonesia")) {
			
			for (int i = 0; i < spriteMultilanguage.Length; i++) {				
				float size = spriteMultilanguage[i].spriteSize;
				
				GameObject.Find(spriteMultilanguage[i].spriteEng).transform.localScale = new Vector3(0, 0, 0);
				GameObject.Find(spriteMultilanguage[i].spriteIndo).transform.localScale = new Vector3(size, size, 0);				
			}
		} 

		if (language.Equals("English")) {
			
			for (int i = 0; i < spriteMultilanguage.Length; i++) {				
				float size = spriteMultilanguage[i].spriteSize;

				GameObject.Find(spriteMultilanguage[i].spriteIndo).transform.localScale = new Vector3(0, 0, 0);				
				GameObject.Find(spriteMultilanguage[i].spriteEng).transform.localScale = new Vector3(size, size, 0);
			}
		}
	}	

	// Get language from system
	private void checkSystemLanguage () {		
		// Java's Locale reports Indonesian with the legacy code "in". Any other code, or the
		// exception text that GetLanguage returns when the Android call fails, leaves language
		// unchanged.
		if (GetLanguage().Equals("en")) {
			language = "English";
		} else if (GetLanguage().Equals("in")) {
			language = "Indonesia";
		} 
	}

	public static string GetLanguage() {
		try {
			AndroidJavaClass cls_Locale = new AndroidJavaClass("java.util.Locale");
			AndroidJavaObject obj_Locale = cls_Locale.CallStatic<AndroidJavaObject>("getDefault");
			
			string Language = obj_Locale.Call<string>("getLanguage");
			
			return Language;
		} catch (System.Exception e) {				
			return e.ToString();
		}
	}					

	public static string GetISO3Language() {
		try {
			AndroidJavaClass cls_Locale = new AndroidJavaClass("java.util.Locale");
			AndroidJavaObject obj_Locale = cls_Locale.CallStatic<AndroidJavaObject>("getDefault");
			
			string Language = obj_Locale.Call<string>("getISO3Language");
			return Language;
		} catch (System.Exception) {
			return "Error";
		}
	}		
	
	private IEnumerator playSoundThenChangeLanguage (string lang) {		
		audio.Play ();
		yield return new WaitForSeconds(audio.clip.length);				
		
		language = lang;
		// Set prefences		
		PlayerPrefs.SetString("language", language);						
	}
}
