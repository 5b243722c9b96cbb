/*
 * Places the object near the bottom-left corner of the camera's view, and offers a helper that
 * scales the immediate-mode GUI to the screen.
 */
using UnityEngine;

public class ButtonCornerBottomLeft : MonoBehaviour 
{
    public Camera camera = new Camera();

	// Use this for initialization
	void Start () 
	{
        transform.position = camera.ViewportToWorldPoint(new Vector3(0, 0, camera.nearClipPlane));
        transform.position = new Vector3(transform.position.x + .83f, transform.position.y + 0.7f, camera.nearClipPlane);
	}

    public static void ResizeGUI()
    {
         // Stretches GUI coordinates laid out for 1280×800 to fill the screen; at 1920×1080 the
         // factors are 1.5 and 1.35.
         Vector2 guiRatio = new Vector2(Screen.width/1280f, Screen.height/800f);
        GUI.matrix = Matrix4x4.TRS( Vector3.zero, Quaternion.identity, new Vector3(guiRatio.x,guiRatio.y,1));
    }
}
