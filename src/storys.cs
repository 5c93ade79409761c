/*
 * Toggles between a banner and a selection panel: onclick shows the selection, and onback returns
 * to the banner.
 */
using UnityEngine;

public class storys : MonoBehaviour
{
	public GameObject banner;
	public GameObject selection;
	public GameObject play;

	public void start()
	{
		
	}
	public void onclick()
	{
		banner.SetActive (false);
		selection.SetActive (true);
	}
	public void onback()
	{
		banner.SetActive (true);
		selection.SetActive (false);
	}

}
