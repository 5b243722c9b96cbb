using UnityEngine;
using System.Collections;

/**
 * @Explaination :
 * In this class you have to setup number of page,
 * If the page for example 12 then there you have to setup group of string variable like stringTitle, stringLatin and feel free if you also want to setting up,
 * the gameobject name index example : "hijaiyah (1)" and then it would be "hijaiyah (2)"
**/
public class ButtonNextPrevHijaiyah : MonoBehaviour
{

    /// <summary>
    /// Only the sprite's name is used; it must match the name of the button's scene object.
    /// </summary>
    [System.Serializable]
    public class Buttons
    {
        public Sprite sprite;
    }

    /// <summary>
    /// A shortcut: tapping an object named like mode jumps to page.
    /// </summary>
    [System.Serializable]
    public class Modes
    {
        public Sprite mode;
        public int page;
    }

    public Buttons[] button;
    public Modes[] modes;
    public Camera mainCamera;


    /// <summary>
    /// maximum number of page you have to setup based on number of page.
    /// </summary>
    public int maximumPage;
    public string gameobjectNamePrefix;
    public bool useStringPagination;

    /// <summary>
    /// Static so other scripts can read it; it runs from 1 to maximumPage.
    /// </summary>
    public static int currentPage = 1;
    private int indexStringPagination = 0;

    /// <summary>
    /// this the sequence of string index based on inspector
    /// </summary>
    public string[] stringTitleIndo;
    public string[] stringTitleEnglish;
    public string[] stringTitleLatin;
    public int fontSize;
    public int fontXposition;
    public int fontYposition;

    public int fontLatinSize;
    public int fontXLatinposition;
    public int fontYLatinposition;
    public bool useSubTitle;

    //<summary>
    // variable gameobject temp
    //</summary>
    private GameObject gameObjectTemp;


    /// <summary>
    /// cache of all gameobject in hirarchy based in your maximum page from inspecor.
    /// </summary>
    private GameObject[] gameObjectList;
    /// <summary>
    /// cache of all vector transform position of every gameobject in hirarchy based in your maximu page from inspector.
    /// </summary>
    private Vector3[] vectorTransformPosition;

    /// <summary>
    /// Start function will be loaded first and just call one time
    /// </summary>
    void Start()
    {
        //<summary>
        // initialize current page
        //</summary>
        currentPage = 1;


        // Pages are found by name as prefix plus 1 to maximumPage, for example "hijaiyah (" would
        // need "hijaiyah (1", so the prefix must include everything before the number.
        gameObjectList = new GameObject[maximumPage];

        countGameObject();

        // Open the first page.
        openPage(currentPage);
    }

    /// <summary>
    /// Update function will loaded after Start Function just like main method in java
    /// </summary>
	void Update()
    {

        // Touch tracker
        RaycastHit2D hitRaycastGameobject = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

        // use this if mouse button clicked
        if (hitRaycastGameobject.collider != null)
        {

            for (int i = 0; i < button.Length; i++)
            {
                //next and previous button to navigate panel
                if (hitRaycastGameobject.collider.gameObject.name == button[i].sprite.name)
                {
                    // Next and Prev also play the sound and reopen the page, even when the page
                    // count is already at its limit.
                    if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended))
                    {
                        if (hitRaycastGameobject.collider.gameObject.name.Equals("buttonNext"))
                        {
                            if (currentPage < maximumPage)
                            {
                                currentPage++;
                            }
                        }
                        else if (hitRaycastGameobject.collider.gameObject.name.Equals("buttonPrev"))
                        {
                            if (currentPage > 1)
                            {
                                currentPage--;
                            }
                        }

                        // The page opens only after the click sound ends, so rapid taps each start
                        // their own coroutine.
                        StartCoroutine(playSoundThenOpenPage(ButtonNextPrevHijaiyah.currentPage));

                    }
                }
            }

            for (int j = 0; j < modes.Length; j++)
            {
                //<summary>
                // navigate to index
                //</summary>
                if (hitRaycastGameobject.collider.gameObject.name == modes[j].mode.name)
                {
                    if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended))
                    {
                        // The page is not range-checked; it must lie between 1 and
                        // maximumPage.
                        currentPage = modes[j].page;

                        StartCoroutine(playSoundThenOpenPage(ButtonNextPrevHijaiyah.currentPage));
                    }
                }
            }

        }   


	}

    void OnGUI()
    {

        // These scenes always show the Indonesian captions, whatever the language setting.
        string[] stringTitle;
        if (Application.loadedLevelName.Contains("kasroh")
            || Application.loadedLevelName.Contains("fatkha")
            || Application.loadedLevelName.Contains("dumma")
            || Application.loadedLevelName.Contains("Kasrohtain")
            || Application.loadedLevelName.Contains("Fatkhatain")
            || Application.loadedLevelName.Contains("Dummatain"))
        {
            stringTitle = stringTitleIndo;
        }
        else if (LanguageSetting.language.Equals("English"))
        {
            stringTitle = stringTitleEnglish;
        }
        else
        {
            stringTitle = stringTitleIndo;
        }



        if (useStringPagination)
        {
            // Light Gui Style
            GUIScale.ResizeGUI();
            GUIStyle buttonStyle = new GUIStyle();
            buttonStyle.fontSize = fontSize;
            buttonStyle.alignment = TextAnchor.MiddleCenter;
            buttonStyle.normal.textColor = Color.black;
            Rect thisDevice = new Rect(fontXposition, fontYposition, 100, 250);

            // Captions are indexed by page starting from 1, so each array needs maximumPage
            // entries.
            GUI.Label(thisDevice, stringTitle[currentPage - 1], buttonStyle);


            if (useSubTitle)
            {
                GUIScale.ResizeGUI();
                GUIStyle buttonStyle2 = new GUIStyle();
                buttonStyle2.fontSize = fontLatinSize;
                buttonStyle2.alignment = TextAnchor.MiddleCenter;
                buttonStyle2.normal.textColor = Color.black;
                Rect thisDevice2 = new Rect(fontXLatinposition, fontYLatinposition, 100, 250);

                GUI.Label(thisDevice2, stringTitleLatin[currentPage - 1], buttonStyle2);
            }
        }

        

    }

    /// <summary>
    /// the function will used to close page which have differ index, so we can open just single page
    /// </summary>
    /// <param name="index"></param>
    void openPage(int index)
    {
        // Exactly one page stays active; the others are disabled.
        for (int i = 1; i <= maximumPage; i++)
        {

            //find gameobject
            gameObjectTemp = gameObjectList[i - 1];

            //close gameobject cache
            if (i != index)
            {
                gameObjectTemp.SetActive(false);
            }
            else
            {
                gameObjectTemp.SetActive(true);
            }

            //localscale setting
            if (index == 1)
            {
                // A zero scale hides Prev on the first page without deactivating it, so Find can
                // still locate it; the same holds for Next on the last page.
                GameObject.Find("buttonPrev").transform.localScale = new Vector3(0, 0, 0);
                GameObject.Find("buttonNext").transform.localScale = new Vector3(0.496836f, 0.496836f, 0f);                
            }
            else if (index == maximumPage)
            {
                GameObject.Find("buttonNext").transform.localScale = new Vector3(0, 0, 0);
                GameObject.Find("buttonPrev").transform.localScale = new Vector3(0.496836f, 0.496836f, 0f);          
            }
            else
            {
                GameObject.Find("buttonNext").transform.localScale = new Vector3(0.496836f, 0.496836f, 0f);
                GameObject.Find("buttonPrev").transform.localScale = new Vector3(0.496836f, 0.496836f, 0f);
            }

        }
    }

    /// <summary>
    /// The last goal of this function will cache the vector position of every gameobject otherwise provided cache of gameobject in hirarchy
    /// </summary>
    void getGameObjectPosition()
    {
        vectorTransformPosition = new Vector3[maximumPage];

        for (int i = 0; i < maximumPage; i++)
        {
            gameObjectTemp = GameObject.Find(this.gameobjectNamePrefix + (i + 1));

            vectorTransformPosition[i] = gameObjectTemp.transform.position;

        }
    }

    /// <summary>
    /// Find only returns active objects, so every page must be active when Start runs.
    /// </summary>
    void countGameObject()
    {
        for (int i = 0; i < maximumPage; i++)
        {
            gameObjectTemp = GameObject.Find(this.gameobjectNamePrefix + (i + 1));

            gameObjectList[i] = gameObjectTemp;

        }
    }

    IEnumerator playSoundThenOpenPage(int index)
    {
        audio.Play();
        // Waits the clip length; audio.clip must be set, or length throws.
        yield return new WaitForSeconds(audio.clip.length);
        openPage(index);
    }

}
