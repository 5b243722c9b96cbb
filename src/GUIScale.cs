/*
 * Maps IMGUI coordinates laid out for 1280 by 800 onto the current screen.
 */
using UnityEngine;

public class GUIScale : MonoBehaviour {

	public static void ResizeGUI()
	{
		//1280x800
		var scale = new Vector2(Screen.width/1280f,Screen.height/800f);
		GUI.matrix = Matrix4x4.TRS(Vector3.zero,Quaternion.identity,new Vector3(scale.x,scale.y,1));
	}
}
