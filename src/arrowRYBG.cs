/*
 * Tints and places a marker for the chosen colour. Awake picks a material from the diceR, diceY,
 * diceB and diceG prefs and parks the marker at (0, -1, 0). In single mode (iPly not 99), Update
 * moves it each frame to a spot picked by the static intLoc.
 */
using System;
using UnityEngine;
using System.Collections;
using Hashtable = System.Collections.Hashtable;

[Serializable]
public class arrowRYBG : MonoBehaviour
{
	public static Transform myTF;
	public static int intLoc;
	public Material[] matls;
	public bool modeSingle;
	public virtual void  Awake()
	{
		Vector3 vp = new Vector3();
		modeSingle = false;
		if (PlayerPrefs.GetInt("iPly") != 99)
		    modeSingle = true;
		// Order matters: R, Y, B, G map to matls 0 to 3, and the first pref equal to 1 wins.
		if (PlayerPrefs.GetInt("diceR") == 1)
			GetComponent<Renderer>().sharedMaterial = matls[0];
		else if (PlayerPrefs.GetInt("diceY") == 1)
			GetComponent<Renderer>().sharedMaterial = matls[1];
		else if (PlayerPrefs.GetInt("diceB") == 1)
			GetComponent<Renderer>().sharedMaterial = matls[2];
		else if (PlayerPrefs.GetInt("diceG") == 1)
			GetComponent<Renderer>().sharedMaterial = matls[3];
		
		vp = new Vector3(0f, -1f, 0f);
		transform.position = vp;
	}
	public virtual void  Start()
	{
	}
	public virtual void  Update()
	{
		if (!modeSingle)
		    return;
		Vector3 vp = new Vector3();
		// intLoc 1 to 4 choose a spot; if that colour's pref is 1, (1.15, 0.95, 5.5) is used
		// instead. Any other intLoc leaves vp at zero, the origin.
		if (intLoc == 1)
		{
		    vp = new Vector3(4.5f, 0.95f, 3.85f);
		    if (PlayerPrefs.GetInt("diceR") == 1)
		        vp = new Vector3(1.15f, 0.95f, 5.5f);
		}
		else if (intLoc == 2)
		{
		    vp = new Vector3(4.5f, 0.95f, -3.83f);
		    if (PlayerPrefs.GetInt("diceY") == 1)
		        vp = new Vector3(1.15f, 0.95f, 5.5f);
		}
		else if (intLoc == 3)
		{
		    vp = new Vector3(-3.17f, 0.95f, -3.81f);
		    if (PlayerPrefs.GetInt("diceB") == 1)
		        vp = new Vector3(1.15f, 0.95f, 5.5f);
		}
		else if (intLoc == 4)
		{
		    vp = new Vector3(-3.13f, 0.95f, 3.85f);
		    if (PlayerPrefs.GetInt("diceG") == 1)
		        vp = new Vector3(1.15f, 0.95f, 5.5f);
		}
		transform.position = vp;
	}
}
