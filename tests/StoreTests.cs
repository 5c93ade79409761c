/*
 * Each test starts the example from arguments such as Money=1200, presses buttons by name through
 * Run and Act, then checks which scene objects are shown and what the preferences hold.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests : Play
{
    [Fact]
    public void StoreShowsOwnedGunsAndTheBalanceEveryFrame()
    {
        Run("Gun=3", "Money=900", "Layout", "StoreBtn", "wait:1");
        OnlyShown("Use3", "Use4", "Price3");
        OnlyShown("Price4", "Use5");
        Assert.Equal("900", GameObject.Find("Money").GetComponent<Text>().text);
        PlayerPrefs.SetInt("Money", 40);
        // The label reads the balance again on a later frame, so it shows 40 after this short
        // wait.
        Act("wait:0.01");
        Assert.Equal("40", GameObject.Find("Money").GetComponent<Text>().text);
    }

    [Fact]
    public void BuyingConfirmsThenTakesThePrice()
    {
        Run("Money=1200", "Layout", "StoreBtn", "wait:1", "BuyOne");
        Assert.True(Shown("AreYouSure1"));
        Act("PurchaseOneYes");
        // The balance drops from 1200 to 700, so the first gun costs 500.
        Assert.Equal(700, Pref("Money"));
        Assert.Equal(1, Pref("Gun"));
        OnlyShown("Use1", "AreYouSure1");
        Assert.Equal(GameObject.Find("Parjd").transform.position, GameObject.Find("BuyParticle(Clone)").transform.position);
        Act("wait:0.01");
        Assert.False(Shown("Price1"));
    }

    [Fact]
    public void ABalanceAtThePriceIsInsufficient()
    {
        // Per the test name, 3500 matches gun seven's price and still counts as too little, while
        // gun six opens its confirmation.
        Run("Money=3500", "Layout", "StoreBtn", "wait:1", "BuySeven");
        OnlyShown("InsufficientBalance", "AreYouSure7");
        Act("CancelInsuffientPopup", "BuySix");
        OnlyShown("AreYouSure6", "InsufficientBalance");
        Act("CancelPurchaseSixNo");
        Assert.False(Shown("AreYouSure6"));
        Assert.Equal(3500, Pref("Money"));
    }

    [Fact]
    public void TheFirstTwoGunsSellOnlyInOrder()
    {
        Run("Money=5000", "Layout", "StoreBtn", "wait:1", "BuyTwo", "PurchaseTwoYes");
        Assert.True(Shown("SequencePanel"));
        // Confirming gun two without owning gun one shows the sequence panel and leaves money and
        // Gun unchanged.
        Assert.Equal(5000, Pref("Money"));
        Assert.Equal(0, Pref("Gun"));
        Act("wait:2");
        Assert.False(Shown("SequencePanel"));
    }

    [Fact]
    public void UsingAGunPicksItAndOpensTheMissions()
    {
        Run("Gun=1", "Layout", "StoreBtn", "wait:1", "UseOneGun");
        Assert.Equal(1, Pref("UseGun"));
        OnlyShown("MissionPanel", "Store");
        // A second Run restarts from UseGun=5, and BuyUseFirst sets it back to 0.
        Run("UseGun=5", "Layout", "StoreBtn", "wait:1", "BuyUseFirst");
        Assert.Equal(0, Pref("UseGun"));
    }
}
