/*
 * Tints a marker by the first of the diceR, diceY, diceB and diceG prefs set to 1 (matls 0 to 3).
 * It is placed once in Awake: at (0, 2, 0), or at (3, 0.9, 6.1) when iPly is not 99.
 */
using System;
using UnityEngine;
using System.Collections;
using Hashtable = System.Collections.Hashtable;

[Serializable]
public class chessRYBG : MonoBehaviour
{
	public static Transform myTF;
	public Material[] matls;
	public bool modeSingle;
	public virtual void  Awake()
	{
		Vector3 vp = new Vector3();
		modeSingle = false;
		if (PlayerPrefs.GetInt("iPly") != 99)
		    modeSingle = true;
		if (PlayerPrefs.GetInt("diceR") == 1)
			GetComponent<Renderer>().sharedMaterial = matls[0];
		else if (PlayerPrefs.GetInt("diceY") == 1)
			GetComponent<Renderer>().sharedMaterial = matls[1];
		else if (PlayerPrefs.GetInt("diceB") == 1)
			GetComponent<Renderer>().sharedMaterial = matls[2];
		else if (PlayerPrefs.GetInt("diceG") == 1)
			GetComponent<Renderer>().sharedMaterial = matls[3];
		
		vp = new Vector3(0f, 2f, 0f);
		if (modeSingle)
		    vp = new Vector3(3f, 0.9f, 6.1f);
		transform.position = vp;
	}
	public virtual void  Start()
	{
	}
	public virtual void  Update()
	{
	}
}
