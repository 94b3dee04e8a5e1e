/*
 * Makes an enemy that chases the object tagged Player with a NavMeshAgent and dies after enough
 * Damage calls. Start must find that object before Update runs. Within 2 units the enemy faces the
 * player, stops, and writes its position and 0.2 to damageholder each frame.
 */
using UnityEngine;


public class kartalAI : MonoBehaviour {
	public NavMeshAgent _nav;
	Transform _target; 	
		
	public GameObject _anim;
	bool geber = false;
	bool ses;
	float _mesafe;
	public AudioClip olme;
	int health=3;
	void Start () {		
		_target = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {
		 		
		_mesafe=Vector3.Distance(transform.position, _target.position);
		if(_mesafe <= 2f)
		{
			transform.LookAt(new Vector3(_target.position.x,transform.position.y,_target.position.z));
			damageholder.target=transform.position;
			damageholder.sure=0.2f;
					if(!geber)
					_nav.destination=transform.position;
		}			
		
		// Between 2 and 3 units neither branch sets a destination, so the agent keeps its last
		// one.
		if(!geber && _mesafe >3f)
		{
		_nav.destination=_target.position;
		RaycastHit hit;
		Vector3 fwd = transform.TransformDirection(Vector3.forward);            
		if(Physics.Raycast(transform.position,fwd, out hit, 1.6f))
		{
			if(hit.collider.gameObject.tag == "level")
			{		
				// If a "level" collider lies within 1.6 units ahead, the object is moved one unit
				// up and one unit forward while its agent is disabled.
				GetComponent<NavMeshAgent>().enabled=false;
				transform.position=transform.position+Vector3.up  + fwd ;
				GetComponent<NavMeshAgent>().enabled=true;
				}
				
			}
		}	
		
	}
	
	void Damage(int hasar)
		{
			if(!geber)
			{
				print("Geber");
			health-=hasar;
			// With health starting at 3, three Damage(1) calls or one Damage(3) call end the
			// enemy, and geber makes later calls do nothing.
			if(health <1)
			{
			geber=true;gameManager.score+=350;gameManager.kill++;
			if(!ses)
			{
			audio.PlayOneShot(olme);
			ses=true;
			}
			Destroy(gameObject.GetComponent<NavMeshAgent>());
			Destroy(gameObject.GetComponent<Animator>());
			Destroy(_anim,1);
			_anim.gameObject.AddComponent<Rigidbody>();
			Destroy(gameObject,1);
			}	
			
		}
		}
}
