/*
 * Start records where the arrow sits; each frame Update steers it toward that spot when showit is
 * set and iPly is 99, else toward (xx, -1, 4.7).
 */
using System;
using UnityEngine;
using System.Collections;
using Hashtable = System.Collections.Hashtable;

[Serializable]
public class arrowR : MonoBehaviour
{
	public static Transform myTF;
	public static bool showit;
	public float xx;
	public float yy;
	public float zz;
	public virtual void  Start()
	{
		myTF = gameObject.transform;
		xx = transform.position.x;
		yy = transform.position.y;
		zz = transform.position.z;
	}
	public virtual void  Update()
	{
		{
		    Vector3 newP;
		    if (showit && PlayerPrefs.GetInt("iPly") == 99)
		    {
		        newP = new Vector3(xx, yy, zz);
		        // MoveTowards stops exactly at the target, capped at 10 units per second.
		        myTF.position = Vector3.MoveTowards(myTF.position, newP, Time.deltaTime * 10);
		    }
		    else
		    {
		        newP = new Vector3(xx, -1f, 4.7f);
		        myTF.position = Vector3.MoveTowards(myTF.position, newP, Time.deltaTime * 10);
		    }
		}
	}
}
