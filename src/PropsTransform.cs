/*
 * Moves a prop every frame along one local axis at a set speed. When it touches a police car, it
 * blows the car up: it spawns an explosion, starts the car's flip, plays a sound, sets the die
 * flag on every police animator and removes itself.
 */
using UnityEngine;

public class PropsTransform : MonoBehaviour {

	public moveDirection _moveDirection;
	public Direction_NegativePositive _direction_NegativePositive;

	/// <summary>
	/// Units per second. Each frame adds speed times Time.deltaTime, so a speed of 10 at 60 frames
	/// per second moves the prop about 0.167 units per frame.
	/// </summary>
	public float speed;

	// Use this for initialization
	void Start ()

	{

	}
	
	// Update is called once per frame
	void Update ()
	{	
		switch(_moveDirection)
		{
			case moveDirection.x_axis:				
			{
				switch(_direction_NegativePositive)
				{
					case Direction_NegativePositive.direction_nagtive:
						transform.localPosition += new Vector3(-speed*Time.deltaTime,0f,0f);
					break;

					case Direction_NegativePositive.direction_positive:
						transform.localPosition += new Vector3(speed*Time.deltaTime,0f,0f);
					break;
				}
			}
			break;

			case moveDirection.y_axis:			
			{
				switch(_direction_NegativePositive)
				{
				case Direction_NegativePositive.direction_nagtive:
					transform.localPosition += new Vector3(0f,-speed*Time.deltaTime,0f);
					break;
					
				case Direction_NegativePositive.direction_positive:
					transform.localPosition += new Vector3(0f,speed*Time.deltaTime,0f);
					break;
				}
			}
			break;

			case moveDirection.z_axis:	
			{
				switch(_direction_NegativePositive)
				{
				case Direction_NegativePositive.direction_nagtive:
					transform.localPosition += new Vector3(0f,0f,-speed*Time.deltaTime);
					break;
					
				case Direction_NegativePositive.direction_positive:
					transform.localPosition += new Vector3(0f,0f,speed*Time.deltaTime);
					break;
				}
			}
			break;
		}
	}
	/// <summary>
	/// Needs a trigger collider. The police car must carry DestroyGameObject and every Police_Die
	/// object an Animator, since both are read without checks.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "PoliceCar")
		{
			Instantiate(Resources.Load ("Explosion1"), other.transform.position, other.transform.rotation);
			other.gameObject.GetComponent<DestroyGameObject>().ComeFlyWithMe();
			GameObject.Find ("SoundManagerGamePlay").SendMessage ("HeavyExplosionSound", SendMessageOptions.DontRequireReceiver);
			GameObject[] anims = GameObject.FindGameObjectsWithTag("Police_Die");
			foreach(GameObject e in anims)
			{
				e.GetComponent<Animator>().SetBool("Police_Die",true);
			}
			Destroy(this.gameObject,0.01f);
		}
	}

	/// <summary>
	/// The values 0 to 2 follow the x, y, z order.
	/// </summary>
	public enum moveDirection : int
	{
		x_axis = 0,
		y_axis = 1,
		z_axis = 2,
	}

	public enum Direction_NegativePositive : int
	{
		direction_nagtive,
		direction_positive,
	}
}
