/*
 * Turns taps and mouse releases on named 2D colliders into actions, and sets which banner shows
 * for the current scene. Each frame Update shows or hides the two static Admob banners by scene
 * name, then raycasts at the pointer. A hit whose name matches a Buttons sprite, or one of the
 * fixed corner and icon names, starts a coroutine. Each coroutine plays the attached AudioSource
 * and waits the clip's length, then loads a scene, quits, opens a link or mail, or raises the
 * settings panel. The AudioSource and its clip must be assigned, and Admob must have created its
 * banners before the first Update.
 */
using UnityEngine;
using System;
using System.Collections;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute {
	public MonoPInvokeCallbackAttribute (Type type) {}
}

public class ButtonClick : MonoBehaviour {
    public Camera mainCamera;
    /// <summary>
    /// Scene loaded by the back button and by Escape; playSoundThenBack also uses it to decide
    /// whether an interstitial comes first.
    /// </summary>
    public string previousScene = string.Empty;
    /// <summary>
    /// Name of the last hit object that matched a Buttons entry; it is only logged, when a release
    /// lands on empty space.
    /// </summary>
    private string clickPosition = string.Empty;
    private Admob admob;

    /// <summary>
    /// When false, playSoundThenBack skips the interstitial.
    /// </summary>
    public bool useAdmobOnThisScene = true;

    /// <summary>
    /// The hit object's name must equal the sprite's name.
    /// </summary>
    public Buttons[] button;

    [Serializable]
    public class Buttons
    {
        public Sprite sprite;
        /// <summary>
        /// Scene opened through the loading screen when this entry's sprite is released.
        /// </summary>
        public string scene;
    }

	void Start () 
    {
        // Replaces the static interstitial with a fresh request each time this script starts, so
        // one can load before the back button tries to show it.
        Admob.RequestInterstitial();
	}

    void OnGUI()
    {
        if (useAdmobOnThisScene)
        {
        }
    }
	void Update () 
    {
        // Runs every frame: main menu and cross-promo hide both banners, the loading scene shows
        // only the medium rectangle, and every other scene shows only the small banner.
        if (Application.loadedLevelName.Equals("main menu") || Application.loadedLevelName.Equals("cross-promo"))
        {
            Admob.hideBanner();
            Admob.hideBannerLoading();
        }
        else if (Application.loadedLevelName.Equals("loading"))
        {
            Admob.hideBanner();
            Admob.showBannerLoading();
        }
        else
        {
            Admob.showBanner();
            Admob.hideBannerLoading();
        }

        // A zero-length direction turns this into a point test at the pointer's world position
        // under Camera.main; if no collider is there, hit.collider is null.
        RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

        if (hit.collider != null)
        {
            // Every entry is checked without stopping, so if two entries share a sprite name, each
            // starts its own load.
            for (int i = 0; i < button.Length; i++)
            {
                if (hit.collider.gameObject.name == button[i].sprite.name)
                {
                    clickPosition = hit.collider.gameObject.name;

                    // && binds tighter than ||, so this reads as: the mouse button was released,
                    // or the first touch has just ended.
                    if (Input.GetMouseButtonUp(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
                    {
                        // The action starts only if the source reports it is playing after this
                        // call; each coroutine then calls Play again before waiting.
                        audio.Play();
                        if (audio.isPlaying)
                        {
                            StartCoroutine(Animate(hit.collider.gameObject.transform,  0.1f, .15f));
                            StartCoroutine(playSoundThenLoad(button[i].scene));
                        }
                        
                    }
                }
            }
            // Fixed names for corner and icon buttons; among these, only the back button also gets
            // the press animation.
            if (hit.collider.gameObject.name.Equals("button_corner_exit"))
            {
                if (Input.GetMouseButtonUp(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    audio.Play();
                    if (audio.isPlaying)
                    {
                        StartCoroutine(playSoundThenExit());
                    }
                }
            }
            else if (hit.collider.gameObject.name.Equals("button_corner_back"))
            {
                if (Input.GetMouseButtonUp(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    audio.Play();
                    if (audio.isPlaying)
                    {
                        StartCoroutine(Animate(hit.collider.gameObject.transform, 0.1f, .15f));
                        StartCoroutine(playSoundThenBack());
                    }
                }
            }
            else if (hit.collider.gameObject.name.Equals("button_corner_facebook"))
            {
                if (Input.GetMouseButtonUp(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    audio.Play();
                    if (audio.isPlaying)
                        StartCoroutine(playSoundThenLoadURL("https://www.facebook.com/sample.studio"));
                }
            }
            else if (hit.collider.gameObject.name.Equals("button_corner_playstore"))
            {
                if (Input.GetMouseButtonUp(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    audio.Play();
                    if (audio.isPlaying)
                        StartCoroutine(playSoundThenLoadURL("https://play.google.com/store/apps/developer?id=Sample%20Studio"));
                }
            }
            else if (hit.collider.gameObject.name.Equals("button_corner_rate"))
            {
                if (Input.GetMouseButtonUp(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    audio.Play();
                    if (audio.isPlaying)
                        StartCoroutine(playSoundThenLoadURL("https://play.google.com/store/apps/details?id=com.example.belajaralquran"));
                }
            }
            else if (hit.collider.gameObject.name.Equals("buttonReload"))
            {
                // Replays the scene stored in Scoreboard's static previousScene, going through the
                // loading screen like the other loads.
                if (Input.GetMouseButtonUp(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    audio.Play();
                    if (audio.isPlaying)
                        StartCoroutine(playSoundThenLoad(Scoreboard.previousScene));
                }
            }
            else if (hit.collider.gameObject.name.Equals("button_corner_setting"))
            {
                if (Input.GetMouseButtonUp(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    audio.Play();
                    if (audio.isPlaying)
                        StartCoroutine(playSoundThenLoadSetting());
                }
            }
            else if (hit.collider.gameObject.name.Equals("ic_facebook"))
            {
                if (Input.GetMouseButtonUp(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    audio.Play();
                    if (audio.isPlaying)
                        StartCoroutine(playSoundThenLoadURL("https://www.facebook.com/sample.studio"));
                }
            }
            else if (hit.collider.gameObject.name.Equals("ic_twitter"))
            {
                if (Input.GetMouseButtonUp(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    audio.Play();
                    if (audio.isPlaying)
                        StartCoroutine(playSoundThenLoadURL("https://twitter.com/SampleStudio"));
                }
            }
            else if (hit.collider.gameObject.name.Equals("ic_mail"))
            {
                if (Input.GetMouseButtonUp(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    audio.Play();
                    if (audio.isPlaying)
                        StartCoroutine(playSoundThenSendMail("Review Aplikasi Belajar Berhitung"));
                }
            }
            else if (hit.collider.gameObject.name.Equals("button_close_promo"))
            {
                if (Input.GetMouseButtonUp(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    audio.Play();
                    if (audio.isPlaying)
                        StartCoroutine(playSoundThenLoad("main menu"));
                }
            }
            else if (hit.collider.gameObject.name.Equals("belajar-berhitung") || hit.collider.gameObject.name.Equals("belajar-berhitung-english"))
            {
                if (Input.GetMouseButtonUp(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    audio.Play();
                    if (audio.isPlaying)
                        StartCoroutine(playSoundThenLoadURL("https://play.google.com/store/apps/details?id=com.example.belajarbersamasikembar"));
                }
            }
        }
        else if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape is read only when the pointer is over no collider, because this branch
            // follows the hit test.
            Application.LoadLevel(previousScene);
        }
        else if (Input.GetMouseButtonUp(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
        {
            Debug.Log(clickPosition);
        }
	}

    /// <summary>
    /// Waits one clip length so the click finishes before the scene changes, then opens the
    /// loading screen, which opens level. audio.clip must be assigned.
    /// </summary>
    IEnumerator playSoundThenLoad(string level)
    {
        audio.Play();
        yield return new WaitForSeconds(audio.clip.length);
        Splashscreen.nextLevel = level;
        Application.LoadLevel("loading");
    }

    IEnumerator playSoundThenExit()
    {
        audio.Play();
        yield return new WaitForSeconds(audio.clip.length);
        Application.Quit();
    }

    IEnumerator playSoundThenBack()
    {
        audio.Play();
        yield return new WaitForSeconds(audio.clip.length);
        // Returning to either of these two scenes may show an interstitial first; if none is
        // loaded, ShowInterstitial only prints a message, and the scene loads either way.
        if (previousScene.Equals("sub menu") || previousScene.Equals("menu harokat"))
        {
            if (useAdmobOnThisScene)
                Admob.ShowInterstitial();
            Application.LoadLevel(previousScene);
        }
        else
        {
            Application.LoadLevel(previousScene);
        }
    }

    IEnumerator playSoundThenLoadURL(string url)
    {
        audio.Play();
        yield return new WaitForSeconds(audio.clip.length);
        Application.OpenURL(url);
    }

    IEnumerator playSoundThenSendMail(string subject)
    {
        audio.Play();
        yield return new WaitForSeconds(audio.clip.length);
        // Opens the default mail handler through a mailto link with the given subject.
        Application.OpenURL("mailto:contact@studio.example?subject=" + subject);
    }
    IEnumerator playSoundThenLoadSetting()
    {
        audio.Play();
        yield return new WaitForSeconds(audio.clip.length);
       // Loads no scene; it only sets Setting's static state to appear.
       Setting.settingState = Setting.SettingState.appear;
    }

    /// <summary>
    /// Pulses the scale up and back over time seconds along a half sine wave. With scaleFactor 0.1
    /// and time 0.15, t reaches 1 after about 0.15 s, d climbs from 0 to 180 degrees, and the scale
    /// peaks near 1.1 times the original at the midpoint.
    /// </summary>
    IEnumerator Animate(Transform button, float scaleFactor, float time)
    {
        Vector3 originalScale = button.localScale;
        float rate = 1.0f / time;
        float t = 0.0f;

        float d = 0.0f;
        while (t < 1.0f)
        {
            t += Time.deltaTime * rate;
            button.localScale = originalScale + originalScale * (scaleFactor*  Mathf.Sin(d * Mathf.Deg2Rad));
            // d is updated after the scale is set, so each frame uses the previous frame's angle,
            // and the first frame keeps the original scale.
            d = 180.0f * t;
            yield return new WaitForEndOfFrame();
        }

        // Restores the exact starting scale, since the last sampled angle may not land on 180
        // degrees.
        button.localScale = originalScale;
    }
}
