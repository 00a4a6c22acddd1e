/*
 * Every 0.8 seconds Update calls w2s to advance a six-step index and moves the object to the
 * matching fixed point at z 2.35.
 */
using UnityEngine;

[System.Serializable]
public class smallBlu : MonoBehaviour
{
	public Transform myTF;	// for 3D
	
	public int lop99;
	public float time99;

	public void  Start ()
	{
		myTF = gameObject.transform;	// for 3D

		// Starting at -1 makes the first step land on index 0, which is x -1.12.
		lop99 = -1;
		time99 = Time.time;
	}
	
	public void  Update ()
	{
		Vector3 pos = new Vector3();

		// time99 holds the next step time, so every frame in between returns early.
		if (time99 > Time.time) {
			return;
		}
		
		time99 = Time.time + 0.8f;

		w2s();

		if (lop99 == 5) {
			pos = new Vector3(1.12f, 0.4f, 2.35f);
			myTF.position = pos;
		} else if (lop99 == 4) {
			pos = new Vector3(0.91f, 0.4f, 2.35f);
			myTF.position = pos;
		} else if (lop99 == 3) {
			pos = new Vector3(0.7f, 0.4f, 2.35f);
			myTF.position = pos;
		} else if (lop99 == 2) {
			pos = new Vector3(-0.7f, 0.4f, 2.35f);
			myTF.position = pos;
		} else if (lop99 == 1) {
			pos = new Vector3(-0.91f, 0.4f, 2.35f);
			myTF.position = pos;
		} else if (lop99 == 0) {
			pos = new Vector3(-1.12f, 0.4f, 2.35f);
			myTF.position = pos;
		}
	}

	public void w2s ()
	{
		// The index wraps from 5 back to 0, so the x cycle runs -1.12, -0.91, -0.7, 0.7, 0.91,
		// 1.12 and repeats.
		lop99++;
		lop99 %= 6;
	}

}
