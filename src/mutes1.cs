/*
 * Sound toggle: Update shows materials[0] when the saved iSound pref is 1 and materials[1]
 * otherwise. A mouse click on the object flips iSound.
 */
using UnityEngine;

[System.Serializable]
public class mutes1 : MonoBehaviour
{
	static public Transform myTF;

	public Material[] materials;	// Material[0] is sound, Material[1] is mute
	public float changeInterval = 0.33F;

	public bool tt;
	
	public void  Start ()
	{
		tt = true;
	}
	
	public void  Update ()
	{
		// With an empty array there is no material to index, so the material is left unchanged.
		if (materials.Length == 0)
			return;

		int index;

		if (PlayerPrefs.GetInt("iSound") == 1) {
			index = 0;
			GetComponent<Renderer>().sharedMaterial = materials[index];
		} else {
			index = 1;
			GetComponent<Renderer>().sharedMaterial = materials[index];
		}
	}

	public void OnMouseDown ()
	{
		// Any value other than 0 is turned into 0, so iSound ends up as 0 or 1.
		if (PlayerPrefs.GetInt("iSound") == 0)
			PlayerPrefs.SetInt("iSound", 1);
		else
			PlayerPrefs.SetInt("iSound", 0);
	}

}
