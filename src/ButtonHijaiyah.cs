/*
 * Plays a letter's clip and shows its label when a tap or click is released over a collider. Start
 * renames the first 30 audioList entries to the hijaiyahList names, and Update matches a collider
 * to a clip by that name. Every frame Update picks the label table from mode and
 * LanguageSetting.language, then casts a zero-length 2D ray at the pointer. A match sets the clip
 * and label, then starts a coroutine that bounces the tapped object, plays the clip and puts
 * audioClipDefault back once it ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class ButtonHijaiyah : MonoBehaviour {
	
	[System.Serializable]
	public class AudioList{
		public string name;
		public AudioClip audioName;
	}
	
	public enum Mode {Hijaiyah,Fatkha,Kasroh,Dumma,Fatkhatain,Kasrohtain,Dummatain, SukunTasydid,Tajwid};
	
	public Mode mode;
	
	public Camera mainCamera;
	
	public AudioClip audioClipDefault;
	
	public AudioList[] audioList;
	
	public GameObject hijaiyahText;
	
	/// <summary>
	/// Start copies entry i into audioList[i].name, so index i links a collider, a clip and entry i
	/// of every label table.
	/// </summary>
	public string[] hijaiyahList = {
		"1_alif",
		"2_ba",
		"3_ta",
		"4_tsa",
		"5_ja",
		"6_kha",
		"7_kho",
		"8_dal",
		"9_dzal",
		"10_ro",
		"11_za",
		"12_sin",
		"13_syin",
		"14_sho",
		"15_dlo",
		"16_tho",
		"17_dzo",
		"18_ain",
		"19_ghoin",
		"20_fa",
		"21_qof",
		"22_kaf",
		"23_lam",
		"24_mim",
		"25_nun",
		"26_wau",
		"27_ha",
		"28_lamalif",
		"29_hamzah",
		"30_ya"
	};
	
	/// <summary>
	/// Stays null until Update first assigns a table, and Tajwid mode assigns none, so in that case
	/// no label is written.
	/// </summary>
	private string[] hijaiyahString;
	
	private string[] hijaiyahIndo = {
		"Alif",
		"Ba",
		"Ta",
		"Tsa",
		"Jim",
		"Kha",
		"Kho",
		"Dal",
		"Dzal",
		"Ro'",
		"Zai",
		"Sin",
		"Syin",
		"Shod",
		"Dhod",
		"Tho",
		"Dzo",
		"'Ain",
		"Ghoin",
		"Fa",
		"Qof",
		"Kaf",
		"Lam",
		"Mim",
		"Nun",
		"Wawu",
		"Ha",
		"Lamalif",
		"Hamzah",
		"Ya"
	};
	
	private string[] hijaiyahEnglish = {
		"Aleef",
		"Baa'",
		"Taa'",
		"Thaa'",
		"Jeem",
		"Haa'",
		"Kha'",
		"Daal",
		"Thaal",
		"Raa'",
		"Zaay",
		"Seen",
		"Sheen",
		"Saad",
		"Daad",
		"Taa'",
		"Zaa'",
		"'Ayn",
		"Ghayn",
		"Faa'",
		"Qaaf",
		"Kaaf",
		"Laam",
		"Meem",
		"Nuun",
		"Waaw",
		"Ha'",
		"Lamalif",
		"Hamzah",
		"Yaa'"
	};
	
	private string[] fatkhaString =  {
		"A",
		"Ba",
		"Ta",
		"Tsa",
		"Ja",
		"Kha",
		"Kho",
		"Da",
		"Dza",
		"Ro",
		"Za",
		"Sa",
		"Sya",
		"Sho",
		"Dho",
		"Tho",
		"Dzo",
		"'A",
		"Gho",
		"Fa",
		"Qo",
		"Ka",
		"La",
		"Ma",
		"Na",
		"Wa",
		"Ha",
		"Lamalif",
		"A",
		"Ya",
		"Baa",
		"Baata",
		"Baayanaa",
		"Naaro"
	};
	private string[] dummaString =  {
		"U",
		"Bu",
		"Tu",
		"Tsu",
		"Ju",
		"Hu",
		"Khu",
		"Du",
		"Dzu",
		"Ru",
		"Zu",
		"Su",
		"Syu",
		"Shu",
		"Dhu",
		"Thu",
		"Dzu",
		"'U",
		"Ghu",
		"Fu",
		"Qu",
		"Ku",
		"Lu",
		"Mu",
		"Nu",
		"Wu",
		"Hu",
		"Lumulif",
		"U",
		"Yu",
		"Yaquulu",
		"Yatuubu",
		"Yakuunu"
	};
	private string[] kasrohString =  {
		"I",
		"Bi",
		"Ti",
		"Tsi",
		"Ji",
		"Hi",
		"Khi",
		"Di",
		"Dzi",
		"Ri",
		"Zi",
		"Si",
		"Syi",
		"Shi",
		"Dhi",
		"Thi",
		"Dzi",
		"'i",
		"Ghi",
		"Fi",
		"Qi",
		"Ki",
		"Li",
		"Mi",
		"Ni",
		"Wi",
		"Hi",
		"Limilif",
		"i",
		"Yi",
		"Bashiiri",
		"Qodiiri",
		"Khakiimi",
		"Kabiiri"
	};
	private string[] fatkhatainString =  {
		"An",
		"Ban",
		"Tan",
		"Tsan",
		"Jan",
		"Khan",
		"Khon",
		"Dan",
		"Dzan",
		"Ron",
		"Zan",
		"San",
		"Syan",
		"Shon",
		"Dhon",
		"Thon",
		"Dzon",
		"'An",
		"Ghon",
		"Fan",
		"Qon",
		"Kan",
		"Lan",
		"Man",
		"Nan",
		"Wan",
		"Han",
		"Lanmanlif",
		"an",
		"Yan",
		"Banan",
		"Banantan",
		"Bananyannanan",
		"Nananro"
	};
	private string[] dummatainString =  {
		"Un",
		"Bun",
		"Tun",
		"Tsun",
		"Jun",
		"Hun",
		"Khun",
		"Dun",
		"Dzun",
		"Run",
		"Zun",
		"Sun",
		"Syun",
		"Shun",
		"Dhun",
		"Thun",
		"Dzun",
		"'Un",
		"Ghun",
		"Fun",
		"Qun",
		"Kun",
		"Lun",
		"Mun",
		"Nun",
		"Wun",
		"Hun",
		"Lunmunlunf",
		"un",
		"Yun",
		"Bunun",
		"Bununtun",
		"Bununyunnunun",
		"Nununro"
	};
	private string[] kasrohtainString =  {
		"In",
		"Bin",
		"Tin",
		"Tsin",
		"Jin",
		"Hin",
		"Khin",
		"Din",
		"Dzin",
		"Rin",
		"Zin",
		"Sin",
		"Syin",
		"Shin",
		"Dhin",
		"Thin",
		"Dzin",
		"'In",
		"Ghin",
		"Fin",
		"Qin",
		"Kin",
		"Lin",
		"Min",
		"Nin",
		"Win",
		"Hin",
		"Linminlinf",
		"in",
		"Yin",
		"Binin",
		"Binintin",
		"Bininyinninin",
		"Nininro"
	};
	
	/// <summary>
	/// Holds 13 entries while the other tables hold 30 or more, so in SukunTasydid mode a match
	/// must come from audioList index 0 to 12 for hijaiyahString[i] to exist.
	/// </summary>
	private string[] sukunTasydidString = {
		"ahlika",
		"'alaikum",
		"awalam",
		"biidznihi",
		"ab",
		"ad",
		"aj",
		"ath",
		"aq",
		"kabbaro",
		"yukabbiru",
		"rottala",
		"yurottilu"
	};
	
	/// <summary>
	/// Cleared in Tajwid mode; nothing here sets it back to true, so once cleared this component
	/// stops bouncing.
	/// </summary>
	private bool enableAnimate = true;
	// Use this for initialization
	void Start () {
		// With fewer than 30 entries the names set in the Inspector are kept; with 30 or more, the
		// first 30 are overwritten and any extra entries keep their own names.
		if(audioList.Length>=30){
			for(int i = 0;i<hijaiyahList.Length;i++){
				audioList[i].name = hijaiyahList[i];
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// The mode picks the text table. Entry i of that table is shown for audioList[i], so both
		// must keep the same order. Tajwid turns off the bounce and assigns no table, so its label
		// stays as it is.
		if(mode==Mode.Hijaiyah){
			// Any language value other than exactly "Indonesia" picks the English names.
			if(!LanguageSetting.language.Equals("Indonesia")){
				hijaiyahString = hijaiyahEnglish;
			}else{
				hijaiyahString = hijaiyahIndo;
			}
		}else if(mode==Mode.Fatkha){
			hijaiyahString = fatkhaString;
		}else if(mode==Mode.Kasroh){
			hijaiyahString = kasrohString;
		}else if(mode==Mode.Dumma){
			hijaiyahString = dummaString;
		}else if(mode==Mode.Fatkhatain){
			hijaiyahString = fatkhatainString;
		}else if(mode==Mode.Kasrohtain){
			hijaiyahString = kasrohtainString;
		}else if(mode==Mode.Dummatain){
			hijaiyahString = dummatainString;
		}else if(mode==Mode.SukunTasydid){
			hijaiyahString = sukunTasydidString;
		}else{
			enableAnimate = false;
		}
		
		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition),Vector2.zero);
		if(hit.collider != null){
			if(Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)){
				// Colliders whose name contains "button" are never matched against clips, even
				// when an entry has that name.
				if(!hit.collider.gameObject.name.Contains("button")){
				for(int i = 0;i<audioList.Length;i++){
						
						if(hit.collider.gameObject.name.Equals(audioList[i].name)){
							Debug.Log(hit.collider.gameObject.name);
							
						
							// Nothing starts while a clip plays, so taps during playback are
							// dropped; entries with no clip are skipped too.
							if(audioList[i].audioName!=null && !audio.isPlaying){
							
								audio.clip = audioList[i].audioName;
								if(hijaiyahText!=null && hijaiyahString!=null){
									// Long labels get a smaller font: "Lamalif" has 7 characters
									// and gets size 30, while "Ba" has 2 and gets 40.
									if(hijaiyahString[i].Length>=6){
										hijaiyahText.GetComponent<Text>().fontSize = 30;
									}else{
										hijaiyahText.GetComponent<Text>().fontSize = 40;
									}
									hijaiyahText.GetComponent<Text>().text = hijaiyahString[i];
								}
							
								StartCoroutine(playSoundThenSetDefault(hit.collider.transform));
							}
						}
					}
				}
				}
			}
		}
	
	
	
	/// <summary>
	/// The bounce runs alongside the clip, and audioClipDefault is restored only after the clip's
	/// length has passed, so the clip is not swapped mid-play; Update's audioName check keeps
	/// audio.clip non-null here.
	/// </summary>
	IEnumerator playSoundThenSetDefault(Transform button){
		
		if(enableAnimate){
			StartCoroutine(Animate(button,0.1f,0.15f));
		}
		
		audio.Play();
		yield return new WaitForSeconds(audio.clip.length);
		audio.clip = audioClipDefault;
	}
	
	/// <summary>
	/// Pulses the scale along half a sine wave over time seconds. d = 180·t is set after the scale,
	/// so each frame uses the previous frame's angle and the first uses sin 0. With scaleFactor 0.1
	/// and time 0.15, rate is about 6.67 and the peak near d = 90 gives 1.1 times the original
	/// scale.
	/// </summary>
	IEnumerator Animate(Transform button, float scaleFactor, float time)
	{
	    Vector3 originalScale = button.localScale;
	    float rate = 1f / time;
	    float t = 0f;
	    float d = 0f;
	    while (t < 1f)
	    {
	        t += Time.deltaTime * rate;
	        button.localScale = originalScale+(originalScale*(scaleFactor *Mathf.Sin(d * Mathf.Deg2Rad)));
	        d=180*t;
	        yield return new WaitForEndOfFrame();
	    }
	    // Ends at exactly the saved scale, since the last frame's sine value need not be zero.
	    button.localScale = originalScale;
	}
}
