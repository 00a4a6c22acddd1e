/*
 * Slides this object along x between two fixed points, logging its position each frame.
 */
using System;
using UnityEngine;
using System.Collections;
using Hashtable = System.Collections.Hashtable;

[Serializable]
public class cloud : MonoBehaviour
{
	public Transform myTF;
	public Vector3 posStart;
	public Vector3 posEnd;
	public float posDir;
	public virtual void  Start()
	{
		myTF = gameObject.transform;
		posStart = new Vector3(-0.5f, 0.7f, -1.35f);
		posEnd = new Vector3(3.85f, 0.7f, -1.35f);
		myTF.position = posStart;
		posDir = 0.1f;
	}
	public virtual void  Update()
	{
		Vector3 vp = new Vector3();
		vp = myTF.position;
		Debug.Log("Rain " + myTF.position.x + " , " + myTF.position.z);
		// Direction changes only on an exact match with an endpoint; since Start puts it at
		// posStart, the first step is 0.01 per frame, not 0.1.
		if (vp == posStart)
		    posDir = 0.01f;
		else if (vp == posEnd)
		    posDir = -0.01f;
		vp = new Vector3(myTF.position.x + posDir, myTF.position.y, myTF.position.z);
		myTF.position = vp;
	}
}
