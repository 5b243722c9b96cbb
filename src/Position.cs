/*
 * Pins this object to one corner of the given camera's viewport, shifted by world-space margins.
 * Update turns the chosen corner into viewport coordinates of 0 or 1, and OnGUI converts them to a
 * world point at the near clip plane and adds x_margin and y_margin.
 */
using UnityEngine;

public class Position : MonoBehaviour {

	public float x_margin = 0;
	public float y_margin = 0;

	float x;
	float y;

	public Camera camera = new Camera();

	public enum Positioning { 
		TOP_LEFT,
		TOP_RIGHT,
		BOTTOM_LEFT,
		BOTTOM_RIGHT
	};
	public Positioning position;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {		
		if (position == Positioning.BOTTOM_LEFT) {
			this.x = 0;
			this.y = 0;
		} else if (position == Positioning.TOP_LEFT) {
			this.x = 0;
			this.y = 1;
		} else if (position == Positioning.BOTTOM_RIGHT) {
			this.x = 1;
			this.y = 0;
		} else if (position == Positioning.TOP_RIGHT) {
			this.x = 1;
			this.y = 1;
		}
	}

	void OnGUI () {		
		transform.position = camera.ViewportToWorldPoint(new Vector3(this.x, this.y, camera.nearClipPlane));
		transform.position = new Vector3(transform.position.x + this.x_margin, transform.position.y + this.y_margin, camera.nearClipPlane);	
	}

	public static void ResizeGUI() {
		// Scales GUI drawing from a 1280x800 layout; a 1920x1200 screen gives a ratio of 1.5 on
		// both axes.
		Vector2 ratio = new Vector2(Screen.width / 1280.0f, Screen.height / 800.0f);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(ratio.x, ratio.y, 1.0f));
	}
}
