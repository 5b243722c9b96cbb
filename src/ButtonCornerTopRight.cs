/*
 * Places the object near the top-right corner of the camera's view, and offers a helper that
 * scales the immediate-mode GUI to the screen.
 */
using UnityEngine;

public class ButtonCornerTopRight : MonoBehaviour 
{
    public Camera camera = new Camera();
	// Use this for initialization
	void Start () 
	{
        transform.position = camera.ViewportToWorldPoint(new Vector3(1, 1, camera.nearClipPlane));
        transform.position = new Vector3(transform.position.x - .83f, transform.position.y - 0.7f, camera.nearClipPlane);
	}

    public static void ResizeGUI()
    {
         // Stretches GUI coordinates laid out for 1280×800 to fill the screen; at 640×400 both
         // factors are 0.5.
         Vector2 guiRatio = new Vector2(Screen.width/1280f, Screen.height/800f);
        GUI.matrix = Matrix4x4.TRS( Vector3.zero, Quaternion.identity, new Vector3(guiRatio.x,guiRatio.y,1));
    }
}
