using UnityEngine;

public class ButtonHarokat : MonoBehaviour {
	[System.Serializable]
	public class Buttons{
		public Sprite sprite;
	}
	public Camera mainCamera;
	public string[] gameObjectName;
	
	private GameObject gameObjectTemp;
	private GameObject[] pages;
	private Vector3[] vectorTransformPosition;
	public string selected = string.Empty;
	
	// Use this for initialization
	void Start () {
		// Only the first name stays active; the rest are hidden. GameObject.Find skips inactive
		// objects, so every name must match an object that is active when the scene starts; the
		// pages found here are kept for the tabs.
		pages = new GameObject[gameObjectName.Length];
		for(int i = 0;i<gameObjectName.Length;i++)
			pages[i] = GameObject.Find(gameObjectName[i]);
		openPage(gameObjectName[0]);
	}
	
	// Update is called once per frame
	void Update () {
		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition),Vector2.zero);
		if(hit.collider != null){
			for(int i = 0;i<gameObjectName.Length;i++){
				// This release check sits inside the loop, so one release sets selected and opens
				// its page once per entry in gameObjectName, the same page each time.
				if(Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)){
						if(hit.collider.gameObject.name.Equals("button_fatkha")){
							selected = gameObjectName[0];
							openPage(selected);
						}else if(hit.collider.gameObject.name.Equals("button_kasroh")){
							selected = gameObjectName[1];
							openPage(selected);
						}
						
						Debug.Log(hit.collider.gameObject.name);
				}
			}
				
		}
	}
	
	/// <summary>
	/// Shows the object named name and deactivates every other entry. Matching is exact and
	/// case-sensitive.
	/// </summary>
	void openPage(string name){
		
		for(int i = 0;i<gameObjectName.Length;i++){
			gameObjectTemp = pages[i];
			if(!gameObjectName[i].Equals(name)){
				gameObjectTemp.SetActive(false);
				Debug.Log("Deactive: "+gameObjectName[i]);
			}else{
				gameObjectTemp.SetActive(true);
				Debug.Log("Active: "+gameObjectName[i]);
			}
		}
	}
	
	void getGameObjectPosition(){
		vectorTransformPosition = new Vector3[gameObjectName.Length];
		for(int i = 0;i<gameObjectName.Length;i++){
			gameObjectTemp = GameObject.Find(gameObjectName[i]);
			vectorTransformPosition[i] = gameObjectTemp.transform.position;
		}
	}
	
}
