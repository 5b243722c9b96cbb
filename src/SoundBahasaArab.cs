using UnityEngine;
using System.Collections;

/// <summary>
/// Plays the clip for the current page when the play button is tapped.
/// </summary>
public class SoundBahasaArab : MonoBehaviour {

    //<summary>
    // variable where sound audio will stored and played
    //</summary>
    public AudioClip[] audioList;
    public AudioClip audioClipDefault;

    //<summary>
    // We need Camera that we will raycast
    //</summary>
    public Camera mainCamera;


	// Update is called once per frame
	void Update () {
        RaycastHit2D hitRaycastGameobject = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
        if (hitRaycastGameobject.collider != null)
        {
            //<summary>
            // Hanya pada saat penekanan dan dilepaskan yang diinstruksikan untuk menjalankan program
            //</summary>
            if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended))
            {
                if (hitRaycastGameobject.collider.gameObject.name.Equals("buttonSoundPlay"))
                {
                    Debug.Log(hitRaycastGameobject.collider.gameObject.name);

                    //<summary>
                    // replace audioClip to audioList with the same current page number
                    //</summary>
                    if (audioList[ButtonNextPrevHijaiyah.currentPage - 1] != null && !audio.isPlaying)
                    {
                        audio.clip = audioList[ButtonNextPrevHijaiyah.currentPage - 1];
                        
                        StartCoroutine(playSoundThenSetDefault());
                    }

                }
            }
        }
	}

    IEnumerator playSoundThenSetDefault()
    {
        audio.Play();
        // The default clip is restored only after the page clip has finished.
        yield return new WaitForSeconds(audio.clip.length);
        audio.clip = audioClipDefault;
    }
}
