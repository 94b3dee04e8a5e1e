using UnityEngine;

/// <summary>
/// Keeps the player's health in the static can and draws the health overlays. Once can reaches 0,
/// it shrinks the character controller to nothing and fades in _fall over two seconds. It then
/// loads scene "oyunSonu" and resets can to 100. OnGUI draws the damage overlay at the static
/// _alpha, a row of hearts and the fall overlay.
/// </summary>
public class health : MonoBehaviour {
  
   [HideInInspector]
    public static float can = 100;
    public CharacterController controller;
    public Texture2D heart;
    public static float _alpha;
    public Texture2D _damage;
    public Texture _fall;
    float _alpha2;
    int lastInt;
    bool _ol;
   
	
	// Update is called once per frame
	void Update () {

        if (can <= 0 && !_ol)
        {
            controller.height = 0;
            controller.radius = 0;
            _ol = true;
        }
        if (_ol)
        {
            // It rises by half per second, so the level loads about two seconds after death.
            _alpha2 += Time.deltaTime / 2;
        }
        if (_alpha2 >= 1)
        {
            Application.LoadLevel("oyunSonu");
            can = 100f;
        }
	
	}
    void OnGUI()
    {
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width /1024.0f, Screen.height / 768.0f, 1));

        // The loop includes icon itself: can 100 gives 11 hearts, can 35 gives 4, and any health
        // from 0 to 9.9 still shows 1.
        int icon = (int)can / 10;
        GUI.color = new Color(1, 1, 1, _alpha);
        GUI.DrawTexture(new Rect(0, 0, 1024, 768), _damage);
        GUI.color = Color.white;
           for (int i = 0; i <= icon; i++) 
           { 
            float spaces = i*28;
            GUI.DrawTexture(new Rect(230 + spaces, 28 , 28, 28), heart);
          }
        GUI.color = new Color(1, 1, 1, _alpha2);
        GUI.DrawTexture(new Rect(0, 0, 1024, 768), _fall);
    }
}
