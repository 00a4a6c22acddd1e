/*
 * Moves the object along x by posDir each frame, reversing when it reaches posStart or posEnd,
 * with y and z fixed.
 */
using UnityEngine;

[System.Serializable]
public class rain : MonoBehaviour
{
	public Transform myTF;	// for 3D

	public Vector3 posStart;
	public Vector3 posEnd;
	public float posDir;

	public void  Start ()
	{
		myTF = gameObject.transform;	// for 3D
		posStart = new Vector3(0.5f, 0.7f, 1.25f);
		posEnd = new Vector3(-3.85f, 0.7f, 1.25f);
		myTF.position = posStart;

		posDir = 0.01f;	// 速度
	}

	public void  Update ()
	{
		Vector3 pos = new Vector3();
		pos = myTF.position;

		Debug.Log("Rain " + myTF.position.x + " , " + myTF.position.z);

		// A direction change needs an exact match with an end point. On the first frame the object
		// sits at posStart, so posDir becomes -0.01 and it moves toward posEnd.
		if (pos == posStart) {
			posDir = -0.01f;
		} else if (pos == posEnd) {
			posDir = 0.01f;
		}
		pos = new Vector3(myTF.position.x + posDir, myTF.position.y, myTF.position.z);
		myTF.position = pos;
	}

}
