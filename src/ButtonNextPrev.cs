/*
 * Shows one page at a time from objects named gameobjectNamePrefix plus 1 to maximumPage. Start
 * must record every page's position before openPage, which moves the other pages to x = -200 and
 * puts the chosen one back at its recorded spot. Next and Prev step currentPage within 1 to
 * maximumPage, mode buttons jump straight to their page, and each tap bounces the button and
 * switches page only after the click sound ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ButtonNextPrev : MonoBehaviour {
	
	[System.Serializable]
	public class Buttons{
		public Sprite sprite;
	}
	[System.Serializable]
	public class Modes{
		public Sprite mode;
		public int page;
	}
	
	public Buttons[] button;
	public Modes[] modes;
	public Camera mainCamera;
	public int maximumPage;
	public string gameobjectNamePrefix;
	
	public int currentPage = 1;
	private GameObject gameObjectTemp;
	private Vector3[] vectorTransformPosition;
	
	// Use this for initialization
	void Start () {
		getGameObjectPosition();
		openPage(currentPage);
	}
	
	// Update is called once per frame
	void Update () {
		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition),Vector2.zero);
		if(hit.collider != null){	
			for(int i = 0;i<button.Length;i++){
				// Only colliders named like one of the button sprites count; currentPage changes
				// at once, while the page itself changes after the sound.
				if(hit.collider.gameObject.name==button[i].sprite.name){
					if(Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)){
						if(hit.collider.gameObject.name.Equals("buttonNext")){
							if(currentPage < maximumPage){
								currentPage++;
							}
						}else if(hit.collider.gameObject.name.Equals("buttonPrev")){
							if(currentPage > 1){
								currentPage--;
							}
						}
						
						StartCoroutine(Animate(hit.collider.gameObject.transform,0.1f,0.15f));
						StartCoroutine(playSoundThenOpenPage(currentPage));
					}
				}
			}
			
			for(int j = 0;j<modes.Length;j++){
				// Matched by substring, so a collider whose name merely contains the mode sprite's
				// name also jumps to that page.
				if(hit.collider.gameObject.name.Contains(modes[j].mode.name)){
					if(Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)){
						currentPage = modes[j].page;
						
						StartCoroutine(Animate(hit.collider.gameObject.transform,0.1f,0.15f));
						StartCoroutine(playSoundThenOpenPage(currentPage));
					}
				}
			}
			
		}
	}
	
	void openPage(int index){
		// Pages are moved rather than deactivated, so GameObject.Find still finds them on the next
		// call.
		for(int i = 1;i<=maximumPage;i++){
			gameObjectTemp = GameObject.Find(gameobjectNamePrefix+i);
			if(i!=index){
				Vector3 vector = new Vector3(-200,0,0);
	 			gameObjectTemp.transform.position = vector;
			}else{
				gameObjectTemp.transform.position = vectorTransformPosition[index-1]; 
			}
			
			// A zero scale hides a button: Prev on page 1, Next on the last page, and both are
			// shown in between.
			if(index==1){
				GameObject.Find("buttonPrev").transform.localScale = new Vector3(0,0,0);
				GameObject.Find("buttonNext").transform.localScale = new Vector3(0.496836f,0.496836f,0);
			}else if(index==maximumPage){
				GameObject.Find("buttonNext").transform.localScale = new Vector3(0,0,0);
				GameObject.Find("buttonPrev").transform.localScale = new Vector3(0.496836f,0.496836f,0);
			}else{
				GameObject.Find("buttonNext").transform.localScale = new Vector3(0.496836f,0.496836f,0);
				GameObject.Find("buttonPrev").transform.localScale = new Vector3(0.496836f,0.496836f,0);
			}
			
		}
	}
	
	void getGameObjectPosition(){
		vectorTransformPosition = new Vector3[maximumPage];
		for(int i = 0;i<maximumPage;i++){
			gameObjectTemp = GameObject.Find(gameobjectNamePrefix+(i+1));
			vectorTransformPosition[i] = gameObjectTemp.transform.position;
		}
	}
	
	IEnumerator playSoundThenOpenPage(int index){
		
		audio.Play();
		
		// The page number is passed in, so a later tap that changes currentPage during the wait
		// does not change which page this call opens.
		yield return new WaitForSeconds(audio.clip.length);
		
		openPage(index);
	
	}
	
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
	    button.localScale = originalScale;
	}
}
