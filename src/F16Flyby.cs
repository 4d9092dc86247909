/*
 * Moves the object toward the F16Pos1 marker, then toward F16Pos2, turning smoothly to face its
 * heading. It plays its audio six seconds after Start and destroys itself on reaching F16Pos2.
 */
using UnityEngine;

//Testing Purpose
[System.Serializable]
public class F16Flyby : MonoBehaviour
{
	private Transform StartingPos;
	private Transform EndPos;
	private Vector3 TargetPos;
	private Vector3 Destination;

	// Use this for initialization
	public virtual void Start () 
	{
        StartingPos = GameObject.Find("F16Pos1").transform;
        EndPos = GameObject.Find("F16Pos2").transform;

		Destination = StartingPos.position;
		Invoke("PlaySound",6.0f);
	
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		// MoveTowards never overshoots, so the object always lands inside this 2-unit radius.
		if(Vector3.Distance(transform.position,StartingPos.position)<2.0f)
			Destination = EndPos.position;


		if(Vector3.Distance(transform.position,EndPos.position)<2.0f)
		{
			Destination = StartingPos.position;

			DestroyGameObject();

		}


		Quaternion lookAt = Quaternion.LookRotation(Destination - transform.position, Vector3.up);

		transform.rotation = Quaternion.Slerp(transform.rotation, lookAt,  Time.deltaTime * 1.5f );
		// Moves 450.5 units per second, which is about 7.5 units per frame at 60 fps.
		transform.position = Vector3.MoveTowards(transform.position, Destination, Time.deltaTime * 450.5f );

	}

	public virtual void PlaySound()
	{
		audio.Play();
	}

	public virtual void DestroyGameObject()
	{
		Destroy(this.gameObject);
	}

}
