using UnityEngine;

public class WindowAspectRatio : MonoBehaviour {

	private void Awake()
	{
		//get main camera
		if (camera.depth == -1) {
			// Only the camera with depth -1 is registered as the main camera.
			Main.O.CameraMain = camera;
		}
	}

	// Use this for initialization
	private void Start () {
	    // This runs once, so a later window resize is not adjusted.
	    Adjust();
	}
    
    void Adjust()
    {
        // set the desired aspect ratio (16:9)
        float targetaspect = 16.0f / 9.0f;
 
        // determine the game window's current aspect ratio
        float windowaspect = (float)Screen.width / Screen.height;
 
        // current viewport height should be scaled by this amount
        float scaleheight = windowaspect / targetaspect;
 
        // if scaled height is less than current height, add letterbox
        if (scaleheight < 1.0f)
        {  
            // A 4:3 window gives scaleheight 0.75, so the viewport height is cut to 75% and centred
            // at y 0.125.
            Rect rect = camera.rect;
 
            rect.width *= 1.0f;
            rect.height *= scaleheight;
            rect.y = (1.0f - scaleheight) / 2.0f;
            
            camera.rect = rect;
        }
        else // add pillarbox
        {
            // A 21:9 window gives scaleheight 1.3125, so scalewidth is about 0.762, centred at x
            // about 0.119.
            float scalewidth = 1.0f / scaleheight;
 
            Rect rect = camera.rect;
 
            rect.width *= scalewidth;
            rect.height *= 1.0f;
            rect.x = (1.0f - scalewidth) / 2.0f;
 
            camera.rect = rect;
        }
    }
}
