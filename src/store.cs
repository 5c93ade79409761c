/*
 * Runs the gun store screen from three PlayerPrefs keys: Money holds the balance, Gun counts the
 * guns bought in order, and UseGun holds the index of the chosen gun, which GunsHandle reads when
 * it is enabled. Each gun has a Buy method that opens its confirmation popup when the balance
 * exceeds the price. A matching Yes method charges for the gun and unlocks it, and a Cancel method
 * closes the popup. A Use method saves UseGun and hands over to the mission panel. Start and every
 * Update sync the buttons with the saved Gun count.
 */
using UnityEngine;
using UnityEngine.UI;
using GUIAnimator;
using UnityEngine.SceneManagement;
public class store : MonoBehaviour
{
	public GameObject MissionPanel;
	/// <summary>
	/// Entry i is the use button for the gun bought as purchase i+1; for a Gun count of n, Start
	/// and Update switch on entries 0 to n-1.
	/// </summary>
	public GameObject[] UseButtonGuns;
	/// <summary>
	/// Paired with UseButtonGuns by index; an entry is hidden once its gun is owned.
	/// </summary>
	public GameObject[] DiscriptionAndPrice;
	/// <summary>
	/// Shown by any Buy method when the balance is not above that gun's price.
	/// </summary>
	public GameObject InsufficientBalancePopup;

	/// <summary>
	/// One confirmation popup per purchasable gun; each Buy method opens its own, and the matching
	/// Yes or Cancel method closes it.
	/// </summary>
	public GameObject AreYouSureOne;
	public GameObject AreYouSureTwo;
	public GameObject AreYouSureThree;
	public GameObject AreYouSureFour;
	public GameObject AreYouSureFive;
	public GameObject AreYouSureSix;
	public GameObject AreYouSureSeven;

	/// <summary>
	/// Rewritten from the saved balance every frame in Update.
	/// </summary>
	public Text Money;
	/// <summary>
	/// Spawned on each completed purchase at the position of the object named Parjd.
	/// </summary>
	public GameObject ParticleBuy;
	/// <summary>
	/// Shown for two seconds when the first or second gun is bought out of order.
	/// </summary>
	public GameObject SequencePanel;
	/// <summary>
	/// Chooses the gun saved as UseGun 0, which has no purchase step here: shows the mission panel,
	/// hides the store and saves the choice.
	/// </summary>
	public void BuyUseFirst()
	{
		MissionPanel.SetActive(true);gameObject.SetActive(false);
		PlayerPrefs.SetInt ("UseGun",0);
	}
	/// <summary>
	/// With Gun 3, use buttons 0 to 2 are switched on and their description panels hidden; with 0
	/// or any value above 7 nothing changes, so the states set up in the scene stand.
	/// </summary>
	void Start()
	{
		if (PlayerPrefs.GetInt("Gun") == 1)
		{
			UseButtonGuns[0].SetActive(true);DiscriptionAndPrice[0].SetActive(false);
		}
		else if (PlayerPrefs.GetInt("Gun") == 2)
		{
			UseButtonGuns[0].SetActive(true);UseButtonGuns[1].SetActive(true);
			DiscriptionAndPrice[0].SetActive(false);DiscriptionAndPrice[1].SetActive(false);
		}
		else if (PlayerPrefs.GetInt("Gun") == 3)
		{
			UseButtonGuns[0].SetActive(true);UseButtonGuns[1].SetActive(true);UseButtonGuns[2].SetActive(true);
			DiscriptionAndPrice[0].SetActive(false);DiscriptionAndPrice[1].SetActive(false);DiscriptionAndPrice[2].SetActive(false);
		}
		else if (PlayerPrefs.GetInt("Gun") == 4)
		{
			UseButtonGuns[0].SetActive(true);UseButtonGuns[1].SetActive(true);UseButtonGuns[2].SetActive(true);UseButtonGuns[3].SetActive(true);
			DiscriptionAndPrice[0].SetActive(false);DiscriptionAndPrice[1].SetActive(false);DiscriptionAndPrice[2].SetActive(false);DiscriptionAndPrice[3].SetActive(false);
		}
		else if (PlayerPrefs.GetInt("Gun") == 5)
		{
			UseButtonGuns[0].SetActive(true);UseButtonGuns[1].SetActive(true);UseButtonGuns[2].SetActive(true);UseButtonGuns[3].SetActive(true);UseButtonGuns[4].SetActive(true);
			DiscriptionAndPrice[0].SetActive(false);DiscriptionAndPrice[1].SetActive(false);DiscriptionAndPrice[2].SetActive(false);DiscriptionAndPrice[3].SetActive(false);DiscriptionAndPrice[4].SetActive(false);
		}
		else if (PlayerPrefs.GetInt("Gun") == 6)
		{
			UseButtonGuns[0].SetActive(true);UseButtonGuns[1].SetActive(true);UseButtonGuns[2].SetActive(true);UseButtonGuns[3].SetActive(true);UseButtonGuns[4].SetActive(true);UseButtonGuns[5].SetActive(true);
			DiscriptionAndPrice[0].SetActive(false);DiscriptionAndPrice[1].SetActive(false);DiscriptionAndPrice[2].SetActive(false);DiscriptionAndPrice[3].SetActive(false);DiscriptionAndPrice[4].SetActive(false);DiscriptionAndPrice[5].SetActive(false);
		}
		else if (PlayerPrefs.GetInt("Gun") == 7)
		{
			UseButtonGuns[0].SetActive(true);UseButtonGuns[1].SetActive(true);UseButtonGuns[2].SetActive(true);UseButtonGuns[3].SetActive(true);UseButtonGuns[4].SetActive(true);UseButtonGuns[5].SetActive(true);UseButtonGuns[6].SetActive(true);
			DiscriptionAndPrice[0].SetActive(false);DiscriptionAndPrice[1].SetActive(false);DiscriptionAndPrice[2].SetActive(false);DiscriptionAndPrice[3].SetActive(false);DiscriptionAndPrice[4].SetActive(false);DiscriptionAndPrice[5].SetActive(false);DiscriptionAndPrice[6].SetActive(false);
		}
	}
	public void CancelInsuffientPopup()
	{
		InsufficientBalancePopup.SetActive(false);
	}
	/// <summary>
	/// The test is strictly greater than the price, so a balance of exactly 500 shows the
	/// insufficient popup while 501 opens the confirmation.
	/// </summary>
	public void BuyOne()
	{
		if(PlayerPrefs.GetInt("Money")>500)
		{
			AreYouSureOne.SetActive(true);
		}
		else
		{
			InsufficientBalancePopup.SetActive(true);
		}
	}
	
	
	/// <summary>
	/// Charges only while Gun is still 0; otherwise the sequence panel appears and the money is
	/// untouched. Example: a balance of 800 becomes 300 and Gun becomes 1.
	/// </summary>
	public void PurchaseOneYes()
	{
		if(PlayerPrefs.GetInt("Gun")==0)
		{
			PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-500);
			AreYouSureOne.SetActive(false);
			PlayerPrefs.SetInt("Gun",1);
			UseButtonGuns[0].SetActive(true);
			// GameObject.Find returns null when no active object is named Parjd, and reading its
			// transform then throws after money and Gun have already been saved, so such an object
			// must be active in the scene.
			Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
		}
		else
		{
			SequencePanel.SetActive(true);
			// Off_SequencePanel is called by name after two seconds, so renaming that method
			// breaks this call.
			Invoke("Off_SequencePanel",2);
		}
	}
	public void Off_SequencePanel()
	{
		SequencePanel.SetActive(false);
	}
	public void CancelPurchaseOneNo()
	{
		AreYouSureOne.SetActive(false);
	}
	
	
	/// <summary>
	/// Selects the gun unlocked by PurchaseOneYes; the Use methods save indexes 1 to 7 for
	/// purchases one to seven, and GunsHandle activates Guns at that index.
	/// </summary>
	public void UseOneGun()
	{
		MissionPanel.SetActive(true);gameObject.SetActive(false);
		PlayerPrefs.SetInt ("UseGun",1);
	}
	/// Two
	public void BuyTwo()
	{
		if(PlayerPrefs.GetInt("Money")>1000)
		{
			AreYouSureTwo.SetActive(true);
		}
		else
		{
			InsufficientBalancePopup.SetActive(true);
		}
	}
	
	
	/// <summary>
	/// Requires Gun to be exactly 1, so gun two can be bought only right after gun one.
	/// </summary>
	public void PurchaseTwoYes()
	{
		if(PlayerPrefs.GetInt("Gun")==1)
		{
		PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-1000);
		AreYouSureTwo.SetActive(false);
		PlayerPrefs.SetInt("Gun",2);
		UseButtonGuns[1].SetActive(true);
		Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
		}
		else
		{
			SequencePanel.SetActive(true);
			Invoke("Off_SequencePanel",2);
		}
	}
	public void CancelPurchaseTwoNo()
	{
		AreYouSureTwo.SetActive(false);
	}
	
	
	public void UseTwoGun()
	{
		MissionPanel.SetActive(true);gameObject.SetActive(false);
		PlayerPrefs.SetInt ("UseGun",2);
	}
	/// Three
	public void BuyThree()
	{
		if(PlayerPrefs.GetInt("Money")>1500)
		{
			AreYouSureThree.SetActive(true);
		}
		else
		{
			InsufficientBalancePopup.SetActive(true);
		}
	}
	
	
	/// <summary>
	/// Charges 1500 and writes Gun as 3 without reading the current Gun value; the balance is
	/// checked only in BuyThree. The methods for guns four to seven follow this pattern with prices
	/// from 2000 to 3500 in steps of 500.
	/// </summary>
	public void PurchaseThreeYes()
	{
		PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-1500);
		AreYouSureThree.SetActive(false);
		PlayerPrefs.SetInt("Gun",3);
		UseButtonGuns[2].SetActive(true);
			Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
	}
	public void CancelPurchaseThreeNo()
	{
		AreYouSureThree.SetActive(false);
	}
	
	
	public void UseThreeGun()
	{
		MissionPanel.SetActive(true);gameObject.SetActive(false);
		PlayerPrefs.SetInt ("UseGun",3);
	}
	/// Four
	public void BuyFour()
	{
		if(PlayerPrefs.GetInt("Money")>2000)
		{
			AreYouSureFour.SetActive(true);
		}
		else
		{
			InsufficientBalancePopup.SetActive(true);
		}
	}
	
	
	public void PurchaseFourYes()
	{
		PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-2000);
		AreYouSureFour.SetActive(false);
		PlayerPrefs.SetInt("Gun",4);
		UseButtonGuns[3].SetActive(true);
		Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
	}
	public void CancelPurchaseFourNo()
	{
		AreYouSureFour.SetActive(false);
	}
	
	
	public void UseFourGun()
	{
		MissionPanel.SetActive(true);gameObject.SetActive(false);
		PlayerPrefs.SetInt ("UseGun",4);
	}
	/// Five
	public void BuyFive()
	{
		if(PlayerPrefs.GetInt("Money")>2500)
		{
			AreYouSureFive.SetActive(true);
		}
		else
		{
			InsufficientBalancePopup.SetActive(true);
		}
	}
	
	
	public void PurchaseFiveYes()
	{
		PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-2500);
		AreYouSureFive.SetActive(false);
		PlayerPrefs.SetInt("Gun",5);
		UseButtonGuns[4].SetActive(true);
			Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
	}
	public void CancelPurchaseFiveNo()
	{
		AreYouSureFive.SetActive(false);
	}
	
	
	public void UseFiveGun()
	{
		MissionPanel.SetActive(true);gameObject.SetActive(false);
		PlayerPrefs.SetInt ("UseGun",5);
	}
	/// Six
	public void BuySix()
	{
		if(PlayerPrefs.GetInt("Money")>3000)
		{
			AreYouSureSix.SetActive(true);
		}
		else
		{
			InsufficientBalancePopup.SetActive(true);
		}
	}
	
	
	public void PurchaseSixYes()
	{
		PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-3000);
		AreYouSureSix.SetActive(false);
		PlayerPrefs.SetInt("Gun",6);
		UseButtonGuns[5].SetActive(true);
			Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
	}
	public void CancelPurchaseSixNo()
	{
		AreYouSureSix.SetActive(false);
	}
	
	
	public void UseSixGun()
	{
		MissionPanel.SetActive(true);gameObject.SetActive(false);
		PlayerPrefs.SetInt ("UseGun",6);
	}
	/// Seven
	public void BuySeven()
	{
		if(PlayerPrefs.GetInt("Money")>3500)
		{
			AreYouSureSeven.SetActive(true);
		}
		else
		{
			InsufficientBalancePopup.SetActive(true);
		}
	}
	
	
	/// <summary>
	/// Last gun in the chain; after it Gun is 7 and Update shows every use button from 0 to 6.
	/// </summary>
	public void PurchaseSevenYes()
	{
		PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-3500);
		AreYouSureSeven.SetActive(false);
		PlayerPrefs.SetInt("Gun",7);
		UseButtonGuns[6].SetActive(true);
			Instantiate(ParticleBuy, GameObject.Find("Parjd").transform.position, Quaternion.identity);
	}
	public void CancelPurchaseSevenNo()
	{
		AreYouSureSeven.SetActive(false);
	}
	
	
	public void UseSevenGun()
	{
		MissionPanel.SetActive(true);gameObject.SetActive(false);
		PlayerPrefs.SetInt ("UseGun",7);
	}
	/// <summary>
	/// Keeps the balance text and the owned-gun buttons in step with PlayerPrefs every frame, so
	/// values saved by the purchase methods appear without further calls; the Gun mapping matches
	/// Start.
	/// </summary>
	void Update()
	{
		Money.text = PlayerPrefs.GetInt ("Money")+"";
		    if (PlayerPrefs.GetInt("Gun") == 1)
		{
			UseButtonGuns[0].SetActive(true);DiscriptionAndPrice[0].SetActive(false);
		}
		else if (PlayerPrefs.GetInt("Gun") == 2)
		{
			UseButtonGuns[0].SetActive(true);UseButtonGuns[1].SetActive(true);
			DiscriptionAndPrice[0].SetActive(false);DiscriptionAndPrice[1].SetActive(false);
		}
		else if (PlayerPrefs.GetInt("Gun") == 3)
		{
			UseButtonGuns[0].SetActive(true);UseButtonGuns[1].SetActive(true);UseButtonGuns[2].SetActive(true);
			DiscriptionAndPrice[0].SetActive(false);DiscriptionAndPrice[1].SetActive(false);DiscriptionAndPrice[2].SetActive(false);
		}
		else if (PlayerPrefs.GetInt("Gun") == 4)
		{
			UseButtonGuns[0].SetActive(true);UseButtonGuns[1].SetActive(true);UseButtonGuns[2].SetActive(true);UseButtonGuns[3].SetActive(true);
			DiscriptionAndPrice[0].SetActive(false);DiscriptionAndPrice[1].SetActive(false);DiscriptionAndPrice[2].SetActive(false);DiscriptionAndPrice[3].SetActive(false);
		}
		else if (PlayerPrefs.GetInt("Gun") == 5)
		{
			UseButtonGuns[0].SetActive(true);UseButtonGuns[1].SetActive(true);UseButtonGuns[2].SetActive(true);UseButtonGuns[3].SetActive(true);UseButtonGuns[4].SetActive(true);
			DiscriptionAndPrice[0].SetActive(false);DiscriptionAndPrice[1].SetActive(false);DiscriptionAndPrice[2].SetActive(false);DiscriptionAndPrice[3].SetActive(false);DiscriptionAndPrice[4].SetActive(false);
		}
		else if (PlayerPrefs.GetInt("Gun") == 6)
		{
			UseButtonGuns[0].SetActive(true);UseButtonGuns[1].SetActive(true);UseButtonGuns[2].SetActive(true);UseButtonGuns[3].SetActive(true);UseButtonGuns[4].SetActive(true);UseButtonGuns[5].SetActive(true);
			DiscriptionAndPrice[0].SetActive(false);DiscriptionAndPrice[1].SetActive(false);DiscriptionAndPrice[2].SetActive(false);DiscriptionAndPrice[3].SetActive(false);DiscriptionAndPrice[4].SetActive(false);DiscriptionAndPrice[5].SetActive(false);
		}
		else if (PlayerPrefs.GetInt("Gun") == 7)
		{
			UseButtonGuns[0].SetActive(true);UseButtonGuns[1].SetActive(true);UseButtonGuns[2].SetActive(true);UseButtonGuns[3].SetActive(true);UseButtonGuns[4].SetActive(true);UseButtonGuns[5].SetActive(true);UseButtonGuns[6].SetActive(true);
			DiscriptionAndPrice[0].SetActive(false);DiscriptionAndPrice[1].SetActive(false);DiscriptionAndPrice[2].SetActive(false);DiscriptionAndPrice[3].SetActive(false);DiscriptionAndPrice[4].SetActive(false);DiscriptionAndPrice[5].SetActive(false);DiscriptionAndPrice[6].SetActive(false);
		}
	}
}
