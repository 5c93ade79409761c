/*
 * When the object is enabled, reads the saved UseGun choice from PlayerPrefs and switches on the
 * one matching entry of Guns, so the gun picked in the store is the one that appears.
 */
using UnityEngine;

public class GunsHandle : MonoBehaviour
{
public GameObject[] Guns;

    void OnEnable()
    {
		// A saved 3 activates Guns[3]. Values outside 0 to 7 activate nothing, and nothing here
		// turns off guns that are already on.
		if(PlayerPrefs.GetInt("UseGun")==0)
       {
        Guns[0].SetActive(true);
       }
	   else if(PlayerPrefs.GetInt("UseGun")==1)
       {
        Guns[1].SetActive(true);
       }
	   else if(PlayerPrefs.GetInt("UseGun")==2)
       {
        Guns[2].SetActive(true);
       }
	   else if(PlayerPrefs.GetInt("UseGun")==3)
       {
        Guns[3].SetActive(true);
       }
	   else if(PlayerPrefs.GetInt("UseGun")==4)
       {
        Guns[4].SetActive(true);
       }
	    else if(PlayerPrefs.GetInt("UseGun")==5)
       {
        Guns[5].SetActive(true);
       }
	    else if(PlayerPrefs.GetInt("UseGun")==6)
       {
        Guns[6].SetActive(true);
       }
	    else if(PlayerPrefs.GetInt("UseGun")==7)
       {
        Guns[7].SetActive(true);
       }
    }
    void Update()
    {
        
    }
}
