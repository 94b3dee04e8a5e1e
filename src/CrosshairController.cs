/*
 * Draws a four-bar crosshair whose centre gap widens while firing and eases back over time. Update
 * adds crosshairResponce to the gap once every 0.2 seconds while Fire1 or Fire3 is held, clamped
 * to 65. It then lerps the gap toward crosshairResponce + 5 while moving on the vertical axis, or
 * toward defaultDistance otherwise. OnGUI places the four bars around the screen centre, half the
 * gap out from it.
 */
using UnityEngine;

public class CrosshairController : MonoBehaviour {
    public Texture2D crosshairTexture;
    GUIStyle lineStyle;
    float distance=0;
    float currentDistance = 0;
    float aralik = 0;
    public float length = 15;
    public float width = 1;
    public bool dynamicCrosshair = true;
    public float crosshairResponce = 60;
    public float defaultDistance = 40f;
    public float smooth = 0.3f;
    bool crosshair = true;
    float _fireRate = 0.2f;
	// Use this for initialization
	
	void Awake () {
        lineStyle = new GUIStyle();
        lineStyle.normal.background = crosshairTexture;
    }
	
	// Update is called once per frame
	void Update () {

        // While paused the gap freezes, because the lerps below use deltaTime.
        if (Time.timeScale < 0.01f)
        {
            return;
        }
        if (CFInput.GetButton("Fire1") ||CFInput.GetButton("Fire3") )
        {
            _fireRate -= Time.deltaTime;
            if (_fireRate <= 0f)
            {
                distance = distance + crosshairResponce;
                // With the default response of 60, the first step takes the gap from 0 to 60 and
                // the next is clamped to 65.
                distance = Mathf.Clamp(distance, 0, 65);
                _fireRate = 0.2f;
            }
            
            
        }
      


        if (Mathf.Abs(CFInput.GetAxis("Vertical")) > 0) 
        {
            currentDistance = crosshairResponce + 5;
            // The lerp factor is deltaTime / smooth; at 60 fps with smooth 0.3 that closes about
            // 5.6% of the remaining gap each frame.
            distance = Mathf.Lerp(distance, currentDistance, Time.deltaTime / smooth); 
        }
        else
        {
            distance = Mathf.Lerp(distance, defaultDistance, Time.deltaTime / smooth);
        }

        
       
    }


    void OnGUI()
    {
     
        // Skips drawing once the gap exceeds half the screen height.
        if (distance > Screen.height / 2) return;

        if (crosshair)
        {
            // On a 1024-wide screen with a gap of 40 and length 15, the left bar covers x 477–492
            // and the right bar starts at 532, leaving 40 pixels around centre x 512.
            GUI.Box(new Rect((Screen.width - distance - aralik) / 2 - length, (Screen.height - width) / 2, length, width), string.Empty, lineStyle);
            GUI.Box(new Rect((Screen.width + distance + aralik) / 2, (Screen.height - width) / 2, length, width), string.Empty, lineStyle);
            GUI.Box(new Rect((Screen.width - width) / 2, (Screen.height - distance - aralik) / 2 - length, width, length), string.Empty, lineStyle);
            GUI.Box(new Rect((Screen.width - width) / 2, (Screen.height + distance + aralik) / 2, width, length), string.Empty, lineStyle);
        }
    }
}
