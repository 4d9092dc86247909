/*
 * Keeps its renderer hidden and shows it only while something touches it: it becomes visible on
 * collision enter and is hidden again on exit.
 */
using UnityEngine;

[System.Serializable]
public class BlockingFenceScript : MonoBehaviour 
{
    public virtual  void  Start ()
	{
	renderer.enabled=false;
	}
	
	// Update is called once per frame
	public virtual  void  Update () 
	{

	}
	
	public virtual  void  OnCollisionEnter ( Collision collision  ) 
	{
	  renderer.enabled=true;
	}
	
	public virtual  void  OnCollisionExit (Collision collision ) 
	{
	  renderer.enabled=false;
	}
	
}
