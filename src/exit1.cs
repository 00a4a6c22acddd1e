/*
 * Sets level01.bQuit when this object is clicked, after clearing it in Start. OnGUI also shows a
 * modal window while dialog1 is true; its button clears dialog1, so the window is not drawn on the
 * next GUI pass.
 */
using System;
using UnityEngine;
using System.Collections;
using Hashtable = System.Collections.Hashtable;

[Serializable]
public class exit1 : MonoBehaviour
{
	public static Transform myTF;
	public Rect windowRect = new Rect(20, 20, 120, 50);
	public bool dialog1;
	public float timeScale1;
	public virtual void  Start()
	{
		level01.bQuit = false;
	}
	public virtual void  Update()
	{
	}
	public virtual void  OnMouseDown()
	{
		level01.bQuit = true;
	}
	public virtual void  OnGUI()
	{
		if(dialog1)
			windowRect = GUI.ModalWindow(0, windowRect, DoMyWindow, "My Window");
	}
	public virtual void  DoMyWindow(int windowID)
	{
		if (GUI.Button(new Rect(10, 20, 100, 20), "Hello World"))
		{
		    print("Got a click");
		    dialog1 = false;
		}
	}
}
