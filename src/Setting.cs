using UnityEngine;

/// <summary>
/// Drives the settings panel: slides it down while settingState is appear and back up otherwise,
/// hiding the main buttons while it is shown.
/// </summary>
public class Setting : MonoBehaviour {

    //variable untuk menampung script setting
    private GameObject gameobjectSetting;

    //variable untuk menampung status dan buttonnya
    public static SettingState settingState;
    /// <summary>
    /// Each name is looked up with GameObject.Find in Start, so every entry must match an active
    /// object in the scene at that moment.
    /// </summary>
    public string[] mainListButtonName;
    private GameObject[] gameobjectMainButton;
    public static bool isActived;

    

    // Use this for initialization
    void Start () {
        //inisialisasi awal
        gameobjectSetting = GameObject.Find("panel");
        // Starts hidden, so on the first frames the panel slides up and the main buttons stay
        // active.
        settingState = SettingState.disappear;
        isActived = false;
        gameobjectMainButton = new GameObject[mainListButtonName.Length];

        //panggil gmaeobject setiap 1 list nama
        for (int i = 0; i < mainListButtonName.Length ; i ++)
        {
            gameobjectMainButton[i] = GameObject.Find(mainListButtonName[i]);
        }
	}
	
	// Update is called once per frame
	void Update () {
        //-------------------------------------------------- ANIMASI MUNCULNYA SETTING ------------------------------------------------//
        if (settingState == SettingState.appear)
        {
            // Runs every frame, not only on a state change, so the main buttons stay hidden for as
            // long as the panel is shown.
            setActiveMainButton(false);
            // Moves 20 world units per second until y drops below 0.5; at 60 fps each step is
            // about 0.33 units, so the panel can stop slightly under 0.5.
            if (gameobjectSetting.transform.position.y >= 0.5)
            {
                gameobjectSetting.transform.Translate(Vector3.down * (Time.deltaTime * 20), Space.World);
            }

            // isActived is false while the panel is shown and true while it is hidden.
            isActived = false;
        }
        else
        {
            setActiveMainButton(true);
            // Slides up until y passes 10.7, which moves the panel out of view.
            if (gameobjectSetting.transform.position.y <= 10.7)
            {
                gameobjectSetting.transform.Translate(Vector3.up * (Time.deltaTime * 20), Space.World);
            }
            isActived = true;

        }
        //-------------------------------------------------- ANIMASI MUNCULNYA SETTING ------------------------------------------------//



        ///<summary>
        /// fungsi menyembnunyikan dan menampilkan main button
        ///</summary>
        RaycastHit2D hitRaycastGameobject = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
        if (hitRaycastGameobject.collider != null)
        {
            //membuat touch hanya bisa mouse up dan touch end, serta hanya bisa detek if contain dengan nama button
            if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended))
            {
                // Only a collider named exactly "close" hides the panel.
                if (!hitRaycastGameobject.collider.gameObject.name.Contains("button") && hitRaycastGameobject.collider.gameObject.name.Equals("close"))
                {
                    Debug.Log(hitRaycastGameobject.collider.gameObject.name);

                    settingState = SettingState.disappear;
                }
            }
        }
        ///<summary>
        /// fungsi menyembnunyikan dan menampilkan main button
        ///</summary>
    }

    public enum SettingState
    {
        appear, disappear
    }

    private void setActiveMainButton(bool set)
    {
        // A name that Find did not match leaves a null entry, and SetActive on it throws.
        foreach (GameObject item in gameobjectMainButton)
        {
            item.SetActive(set);
        }
    }
}
