/*
 * Places the object near the bottom-right corner of the camera's view, and offers a helper that
 * scales the immediate-mode GUI to the screen.
 */
using UnityEngine;

public class ButtonCornerBottomRight : MonoBehaviour 
{
    public Camera camera = new Camera();
	// Use this for initialization
	void Start () 
	{
        transform.position = camera.ViewportToWorldPoint(new Vector3(1, 0, camera.nearClipPlane));
        // The corner point is shifted 0.83 world units left and 0.7 up, and z is set to the near
        // clip plane distance.
        transform.position = new Vector3(transform.position.x - .83f, transform.position.y + 0.7f, camera.nearClipPlane);
	}

    public static void ResizeGUI()
    {
         Vector2 guiRatio = new Vector2(Screen.width/1280f, Screen.height/800f);
        GUI.matrix = Matrix4x4.TRS( Vector3.zero, Quaternion.identity, new Vector3(guiRatio.x,guiRatio.y,1));
    }
}
