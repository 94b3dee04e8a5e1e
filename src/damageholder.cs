using UnityEngine;

/// <summary>
/// Drives the damage overlay and a hit-direction marker. While the static sure is positive it shows
/// isaret, drains health.can and pulses health._alpha between 0.5 and 1. It plays the pain clip
/// each time that pulse bottoms out; otherwise it fades the alpha down. Every frame it turns itself
/// about Z so the marker points toward the static target relative to the camera's facing.
/// </summary>
public class damageholder : MonoBehaviour {

    public static float sure = 0;
    public AudioClip _pain;
    bool _doPain = true;
    [HideInInspector]
    public static Vector3 target;
    float rotationOffset = 0;
    
    public GameObject isaret;
    
	// Use this for initialization
	void Start () {
       

	}
	
	// Update is called once per frame
	void Update () {

        if (sure <= 0)
        {
            isaret.SetActive(false);
            // Resets a negative alpha to 0 before subtracting, so it stays at most one frame's
            // deltaTime below zero.
            if (health._alpha < 0)
            {
                health._alpha = 0;
            }
            health._alpha -= Time.deltaTime;
        }
        else
        {
            isaret.SetActive(true);
            sure -= Time.deltaTime;
            // The drain is per frame, not per second; at 60 fps that is about 6 health a second.
            health.can -= 0.1f;
            health._alpha = Mathf.PingPong(Time.time*2f, 1);
            health._alpha =Mathf.Clamp(health._alpha, 0.5f, 1);

            if (health._alpha > 0.5f)
            {
                _doPain = true;
            }

            // Clamp returns exactly 0.5 whenever PingPong dips below it, so the equality holds;
            // _doPain rearms once the pulse rises again.
            if (health._alpha == 0.5f && _doPain)
            {
                audio.PlayOneShot(_pain);
                _doPain = false;
            }
        }

        Vector3 targetPostition = target - transform.position;
        targetPostition.y = 0;
        targetPostition.Normalize();

        Vector3 currentDirection = Camera.main.transform.forward;
        float dotProd = Vector3.Dot(currentDirection, targetPostition);


        // With the target straight ahead, dot is 1 and the offset 0; to one side it is ±90, and
        // straight behind ±180, with the cross product's y sign picking the side.
        if (Vector3.Cross( currentDirection,targetPostition).y > 0) rotationOffset = (1-dotProd) * -90;
        else rotationOffset = (1-dotProd)*90;
       

        transform.localRotation = Quaternion.Euler(0, 0, rotationOffset);
	}
}
