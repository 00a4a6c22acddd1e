/*
 * Each Update starts wait5, which logs a message, waits one second and then loads level04.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class level06 : MonoBehaviour
{
	public float timer;
	public float timerMax = 5.0f;

	public void  Start ()
	{

	}

	public void  Update ()
	{
		StartCoroutine(wait5());
	}

	public IEnumerator  wait5 ()
	{
		Debug.Log("wait 2 !");
		
		yield return new WaitForSeconds(1);

		Application.LoadLevel("level04");
	}

}
