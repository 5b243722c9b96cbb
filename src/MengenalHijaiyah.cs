using UnityEngine;
using System.Collections;

/// <summary>
/// Plays the sound whose name matches a tapped letter object.
/// </summary>
public class MengenalHijaiyah : MonoBehaviour {

    //<summary>
    // We need Camera that we will raycast
    //</summary>
    public Camera mainCamera;

    //<summary>
    // variable where sound audio will stored and played
    //</summary>
    public AudioClip audioClipDefault;
    /// <summary>
    /// Start copies these clips into audioList by index, so audioList needs at least as many
    /// entries as audioIndo.
    /// </summary>
    public AudioClip[] audioIndo;

    
    //<summary>
    // data and audio reference
    //<summary>
    public AudioList[] audioList;

    [System.Serializable]
    public class AudioList
    {
        //<summary>
        // name of the audio clip, matched against the tapped object name
        //<summary>
        public string name;


        //<summary>
        // where the audio content is
        //</summary>
        public AudioClip audio;
    }



	// Use this for initialization
	void Start () {
        // The clip's asset name becomes the key, so each letter object must be named exactly like
        // its clip.
        for(int i = 0; i < audioIndo.Length; i++)
        {
            //<summary>
            //Load every audio clip name
            //</summary>
            audioList[i].name = audioIndo[i].name;

            //<summary>
            //Load every audio clip
            //</summary>
            audioList[i].audio = audioIndo[i];
        }
	}
	
	// Update is called once per frame
	void Update () {

        RaycastHit2D hitRaycastGameobject = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

        if (hitRaycastGameobject.collider != null)
        {

            if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended))
            {
                // Objects whose name contains "button" never play a letter sound.
                if (!hitRaycastGameobject.collider.gameObject.name.Contains("button"))
                {
                    //<summary>
                    // if audio name is equals to data in audioList
                    //</summary>
                    for (int i = 0; i < audioList.Length; i++)
                    {
                        if (hitRaycastGameobject.collider.gameObject.name.Equals(audioList[i].name))
                        {
                            Debug.Log(hitRaycastGameobject.collider.gameObject.name);
                            //<summary>
                            // replace audioClip to audioList with the same object name
                            //</summary>
                            if (audioList[i].audio != null && !audio.isPlaying)
                            {
                                audio.clip = audioList[i].audio;
                            
                                StartCoroutine(playSoundThenSetDefault());

                            }
                        }
                    }
                }
            }
        }
	}

    IEnumerator playSoundThenSetDefault()
    {
        audio.Play();
        // Waits the clip's full length before restoring the default clip.
        yield return new WaitForSeconds(audio.clip.length);
        audio.clip = audioClipDefault;
    }
}
