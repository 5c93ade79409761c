/*
 * Handles mission outcomes for the object it sits on. A trigger contact shows MissionSuccessPanel
 * after 3 s, MissionfAIL spawns DeathSound and shows MissionPanel after 3 s, and OnRecieveDamge
 * spawns the damage effect.
 */
using UnityEngine;

public class MissionFail : MonoBehaviour {
    public GameObject MissionPanel;
    public GameObject DeathSound;
    public GameObject RecieveDamge;
    public GameObject MissionSuccessPanel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider Col)
    {
        // The contact counts only when an object named uh60-off enters the trigger of an object
        // named Girl-Mission1, and both names must match exactly.
        if (Col.transform.name == "uh60-off" && transform.name == "Girl-Mission1")
        {
            Invoke("MissionFirstSuccess", 3f); 
        }
    
    }

    void MissionFirstSuccess()
    {
        MissionSuccessPanel.SetActive(true);
    }

    public void OnRecieveDamge()
    {

        Instantiate(RecieveDamge, transform.position, Quaternion.identity);

    }

    public void MissionfAIL()
    {
        Instantiate(DeathSound, transform.position, Quaternion.identity);
        Invoke("ShowMissionPanel", 3f);
    }
   void ShowMissionPanel()
    {
        MissionPanel.SetActive(true);
    }
}
