/*
 * Drives the scripts of the Menu scene through their button handlers and checks which panels show,
 * the saved PlayerPrefs and the texts. The scripts covered are the main menu, the rewarded video,
 * the squad shop, map and level selection, loading, and the weapon and health shop. Play.Menu
 * clears the prefs and statics before loading Menu, so each test sets its own coin total. The
 * video tests choose the outcome through Advertisement.ready, notLoaded and result. Play.Click
 * puts a named button in the EventSystem's selection before its handler runs, because the shop
 * tests check that the clicked button itself gets disabled. EngineHost records opened URLs and
 * quit requests instead of leaving.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void MainMenuButtonsOpenTheirScreens()
    {
        Play.Menu();
        var menu = EngineHost.Find<MainMenu_Script>();

        // Rate and More open store URLs. Only the path is checked, so the ids in them don't
        // matter.
        menu.BtnController("Rate");
        Assert.Contains("/store/apps/details?id=", EngineHost.openedURL);
        menu.BtnController("More");
        Assert.Contains("/store/apps/developer?id=", EngineHost.openedURL);

        // The attachment screen appears between 0.4 and 0.5 s after the click, and the main menu
        // is hidden.
        menu.BtnController("Attachments");
        EngineHost.Run(0.4f);
        Assert.False(menu.AttachmentSystem.activeSelf);
        EngineHost.Run(0.1f);
        Assert.True(menu.AttachmentSystem.activeSelf);
        Assert.False(menu.gameObject.activeSelf);

        menu.gameObject.SetActive(true);
        // Play replaces the menu with bot selection. Back returns to the menu, and Next moves on
        // to BIKESelection.
        menu.BtnController("Play");
        Assert.True(menu.BotSelection.activeSelf);
        Assert.False(menu.gameObject.activeSelf);
        menu.BtnController("Bot Selection Back");
        Assert.False(menu.BotSelection.activeSelf);
        Assert.True(menu.gameObject.activeSelf);
        menu.BtnController("Play");
        menu.BtnController("Bot Selection Next");
        Assert.True(menu.BIKESelection.activeSelf);
        Assert.False(menu.BotSelection.activeSelf);

        Assert.False(EngineHost.quitAsked);
        menu.BtnController("Exit");
        Assert.True(EngineHost.quitAsked);
    }

    [Fact]
    public void FinishedVideoCreditsCoinsAndMissingVideoShowsNotice()
    {
        Play.Menu();
        var menu = EngineHost.Find<MainMenu_Script>();
        // With the default Finished result, a video credits the 100 coins passed in and shows the
        // congratulation panel.
        menu.WatchVideo("100");
        Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));
        Assert.True(menu.gos_Cong.activeSelf);

        Advertisement.ready = false;
        // With no ad ready, the notice appears instead of the congratulation panel. It stays for
        // between 1.9 and 2 s, and no coins are added.
        menu.WatchVideo("100");
        Assert.False(menu.gos_Cong.activeSelf);
        Assert.True(menu.gos_VideoNotAvaiable.activeSelf);
        EngineHost.Run(1.9f);
        Assert.True(menu.gos_VideoNotAvaiable.activeSelf);
        EngineHost.Run(0.1f);
        Assert.False(menu.gos_VideoNotAvaiable.activeSelf);
        Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));

        // The default placement is ready, the rewarded one is not loaded yet.
        Advertisement.ready = true;
        Advertisement.notLoaded.Add("rewardedVideo");
        // So readiness is checked for the rewardedVideo placement, and the ready default placement
        // alone isn't enough.
        menu.WatchVideo("100");
        Assert.False(menu.gos_Cong.activeSelf);
        Assert.True(menu.gos_VideoNotAvaiable.activeSelf);
    }

    [Fact]
    public void SkippedVideoGivesNothingAndFailedOneOnlyCongratulates()
    {
        Play.Menu();
        var menu = EngineHost.Find<MainMenu_Script>();
        // Skipped gives neither coins nor the panel. Failed shows the panel but credits nothing,
        // so coins stay at 0.
        Advertisement.result = ShowResult.Skipped;
        menu.WatchVideo("100");
        Assert.False(menu.gos_Cong.activeSelf);
        Advertisement.result = ShowResult.Failed;
        menu.WatchVideo("100");
        Assert.True(menu.gos_Cong.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void SquadShopBuysEquipsAndRemembers()
    {
        Play.Menu();
        PlayerPrefs.SetInt("TotalCoins", 400);
        EngineHost.Find<MainMenu_Script>().BtnController("Play");
        // The squad shop's botManager is only found after Play and one frame.
        EngineHost.Step(0.1f);
        var shop = EngineHost.Find<botManager>();

        // botControl(1) buys the two-soldier squad for 100 of the 400 coins, equips it as Bots = 2
        // and swaps the free image for its own. Within 2 s the acknowledgment is blanked to a
        // single space.
        shop.botControl(1);
        Assert.Equal(300, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(2, PlayerPrefs.GetInt("Bots"));
        Assert.Equal("Team Bought", shop.acknowledgment.text);
        Assert.Equal("Equiped", shop.twotext.text);
        Assert.True(shop.image2bots.activeSelf);
        Assert.False(shop.imageFree.activeSelf);
        EngineHost.Run(2f);
        Assert.Equal(" ", shop.acknowledgment.text);

        // The five-soldier squad, priced 500 as fivetext shows, is refused with 300 coins.
        shop.botControl(3);
        Assert.Equal("Not enough Cash ", shop.acknowledgment.text);
        Assert.Equal(300, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal("500", shop.fivetext.text);

        // Bot1 goes back to the single free soldier, and no coins come back.
        shop.Bot1();
        Assert.Equal(1, PlayerPrefs.GetInt("Bots"));
        Assert.Equal("Equip", shop.twotext.text);
        Assert.True(shop.imageFree.activeSelf);

        // Choosing the owned two-soldier squad again charges nothing and only reports the squad
        // size.
        shop.botControl(1);
        Assert.Equal(300, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal("You have  2  Soldiers now", shop.acknowledgment.text);

        // botControl(2) buys and equips three soldiers for the last 300 coins, and the two-soldier
        // label goes back to Equip.
        shop.botControl(2);
        Assert.Equal(3, PlayerPrefs.GetInt("Bots"));
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal("Equip", shop.twotext.text);

        // After the menu is reloaded, the shop rebuilds its labels and images from the prefs:
        // three soldiers equipped, two back to Equip, five still priced 500.
        Play.Load("Menu");
        EngineHost.Find<MainMenu_Script>().BtnController("Play");
        EngineHost.Step(0.1f);
        shop = EngineHost.Find<botManager>();
        Assert.Equal("Equip", shop.twotext.text);
        Assert.Equal("Equiped", shop.threetext.text);
        Assert.Equal("500", shop.fivetext.text);
        Assert.True(shop.image3bots.activeSelf);
        Assert.False(shop.imageFree.activeSelf);
    }

    [Fact]
    public void MapButtonOpensItsLevelsAndDogSelectionComesBackToIt()
    {
        Play.Menu();
        var menu = EngineHost.Find<MainMenu_Script>();
        menu.BtnController("Play");
        menu.BtnController("Bot Selection Next");
        var selection = EngineHost.Find<PlayerSelection_Script>();
        // Choosing a map stores its scene name. After a frame, the level panel shows that map's
        // group and player selection is hidden.
        selection.BtnController("Only_de_dust");
        EngineHost.Step(0.1f);
        var levels = EngineHost.Find<LevelSelection_Script>();
        Assert.Equal("Only_de_dust", PlayerSelection_Script.loadedLevelName);
        Assert.True(levels.gameObject.activeSelf);
        Assert.True(levels.de_dust.activeSelf);
        Assert.False(selection.gameObject.activeSelf);

        var gui = Play.Map();
        // DogSelection from the game-over panel goes back to scene 0 within 1.2 s. It opens player
        // selection there instead of the main menu.
        gui.GameOverPanel.SetActive(true);
        gui.BtnController("DogSelection");
        EngineHost.Run(1.2f);
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(EngineHost.Find<PlayerSelection_Script>().gameObject.activeSelf);
        Assert.False(EngineHost.Find<MainMenu_Script>().gameObject.activeSelf);

        // With SliderController.dogSelection cleared, loading Menu shows the main menu again.
        SliderController.dogSelection = false;
        Play.Load("Menu");
        Assert.True(EngineHost.Find<MainMenu_Script>().gameObject.activeSelf);
        Assert.False(EngineHost.Find<PlayerSelection_Script>().gameObject.activeSelf);
    }

    [Fact]
    public void LevelPanelShowsEachMapsOwnUnlocksAndStartsLoading()
    {
        Play.Menu();
        var levels = EngineHost.Find<LevelSelection_Script>();
        levels.gameObject.SetActive(true);
        var maps = new[] { levels.de_aztec, levels.de_city, levels.de_dust, levels.de_nuke };
        var unlocked = new[] { levels.de_aztec_UnLockedButton, levels.de_city_UnLockedButton, levels.de_dust_UnLockedButton, levels.de_nuke_UnLockedButton };
        var locked = new[] { levels.de_aztec_LockedButton, levels.de_city_LockedButton, levels.de_dust_LockedButton, levels.de_nuke_LockedButton };
        // For map index m, the test sets that map's Level(m + 2) and Level16 and points the panel
        // at the map. After a frame only this map's group shows, buttons 1, m + 2 and 16 are open
        // and the other 13 are locked. For aztec this means 1, 2 and 16. Earlier maps' keys stay
        // set, so the panel must read only this map's own keys.
        for (int m = 0; m < 4; m++)
        {
            string prefix = Scenes.Maps[m].Substring("Only_de_".Length);
            PlayerPrefs.SetInt(prefix + "_Level" + (m + 2), 1);
            PlayerPrefs.SetInt(prefix + "_Level16", 1);
            PlayerSelection_Script.loadedLevelName = Scenes.Maps[m];
            EngineHost.Step(0.1f);
            Assert.Equal(m, System.Array.FindIndex(maps, p => p.activeSelf));
            Assert.Equal(1, maps.Count(p => p.activeSelf));
            var open = Enumerable.Range(1, 16).Where(i => unlocked[m][i - 1].activeSelf && !locked[m][i - 1].activeSelf);
            Assert.Equal(new[] { 1, m + 2, 16 }, open);
            Assert.Equal(13, locked[m].Count(b => b.activeSelf));
        }

        // Buttons count from 1 and SelectLevel from 0, so LevelSelection16 stores 15 and
        // LevelSelection1 stores 0. A choice shows loading and hides the panel, which is why the
        // test opens it again each time.
        levels.BtnController("LevelSelection16");
        Assert.Equal(15, PlayerPrefs.GetInt("SelectLevel"));
        levels.gameObject.SetActive(true);
        levels.BtnController("LevelSelection1");
        Assert.Equal(0, PlayerPrefs.GetInt("SelectLevel"));
        Assert.True(levels.loading.activeSelf);
        Assert.False(levels.gameObject.activeSelf);

        levels.gameObject.SetActive(true);
        // Back shows menuObj and hides the level panel.
        levels.BtnController("Back");
        Assert.True(levels.menuObj.activeSelf);
        Assert.False(levels.gameObject.activeSelf);
    }

    [Fact]
    public void LoadingLoadsTheChosenSceneAfterOneSecond()
    {
        Play.Menu();
        PlayerSelection_Script.loadedLevelName = "Only_de_nuke";
        // Once activated, Loading loads loadedLevelName after about a second. Scene 0 is still
        // loaded at 0.9 s, and scene 4 with a GameController is loaded by 1.1 s.
        EngineHost.Find<Loading>().gameObject.SetActive(true);
        EngineHost.Run(0.9f);
        Assert.Equal(0, Application.loadedLevel);
        EngineHost.Run(0.2f);
        Assert.Equal(4, Application.loadedLevel);
        Assert.NotNull(EngineHost.Find<GameController>());
    }

    [Fact]
    public void ShopShowsPricesSellsOnceAndSwitchesPanels()
    {
        Play.Menu();
        // Weapon 2 and health 1 are owned before the shop opens. So their labels read Purchased,
        // weapon 0 reads Free, and the others show prices.
        PlayerPrefs.SetInt("isWeapon2Purchased", 1);
        PlayerPrefs.SetInt("isHealth1Purchased", 1);
        PlayerPrefs.SetInt("TotalCoins", 450);
        var shop = EngineHost.Find<WeaponCaches>();
        shop.AttachmentSystem.SetActive(true);
        EngineHost.Step(0.1f);
        Assert.Equal(new[] { "Free", "100", "Purchased", "300" }, shop.WeaponText.Take(4).Select(t => t.text));
        Assert.Equal(new[] { "50", "Purchased", "150" }, shop.HealthText.Select(t => t.text));

        // Weapon 3 costs 300, taking coins from 450 to 150. It becomes the saved Gun and is marked
        // bought, and the clicked button is disabled. The alert clears within 1 s.
        Play.Click("BuyWeapon3", () => shop.PurchaseWeapons("3"));
        Assert.Equal(150, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(3, PlayerPrefs.GetInt("Gun"));
        Assert.Equal(1, PlayerPrefs.GetInt("isWeapon3Purchased"));
        Assert.Equal("Purchased", shop.WeaponText[3].text);
        Assert.Equal("Buy Successfully!", shop.buyAlert.text);
        Assert.False(GameObject.Find("BuyWeapon3").GetComponent<Button>().enabled);
        EngineHost.Run(1f);
        Assert.Equal("", shop.buyAlert.text);

        WeaponCaches.IsHealth = true;
        // Setting IsHealth shows the health panel on the next frame. The Weapon and Health buttons
        // switch panels the same way.
        EngineHost.Step(0.1f);
        Assert.True(shop.gos_HealthSystem.activeSelf);
        Assert.False(shop.gos_WeaponSystem.activeSelf);
        shop.Btn_Controller("Weapon");
        EngineHost.Step(0.1f);
        Assert.True(shop.gos_WeaponSystem.activeSelf);
        Assert.False(shop.gos_HealthSystem.activeSelf);
        shop.Btn_Controller("Health");
        EngineHost.Step(0.1f);
        Assert.True(shop.gos_HealthSystem.activeSelf);

        // Each detail view pairs the method that opens it with its back method and its panel.
        var details = new (System.Action open, System.Action back, GameObject panel)[]
        {
            (shop.ak47, shop.Ak47Back, shop.ak47panel), (shop.mp5, shop.mp5Back, shop.mp5panel), (shop.m4, shop.m4Back, shop.m4panel),
            (shop.sniper, shop.sniperBack, shop.sniperpanel), (shop.shotgun, shop.shotgunBack, shop.shotgunPanel),
        };
        foreach (var detail in details)
        {
            detail.open();
            Assert.True(detail.panel.activeSelf);
            detail.back();
            Assert.False(detail.panel.activeSelf);
        }

        // Back hides the shop and shows gos_Menu.
        shop.Btn_Controller("Back");
        Assert.False(shop.AttachmentSystem.activeSelf);
        Assert.True(shop.gos_Menu.activeSelf);
    }

    [Fact]
    public void ShopRefusesTooFewCoinsAndRepeatsAndAddsHealth()
    {
        Play.Menu();
        PlayerPrefs.SetInt("TotalCoins", 400);
        var shop = EngineHost.Find<WeaponCaches>();
        shop.AttachmentSystem.SetActive(true);
        EngineHost.Step(0.1f);

        // Weapon 16 costs more than 400, so it is refused: the coins stay and the button stays
        // enabled.
        Play.Click("BuyWeapon16", () => shop.PurchaseWeapons("16"));
        Assert.Equal("Not Enough Cash!", shop.buyAlert.text);
        Assert.Equal(400, PlayerPrefs.GetInt("TotalCoins"));
        Assert.True(GameObject.Find("BuyWeapon16").GetComponent<Button>().enabled);
        // Lets the alert clear before the next purchase.
        EngineHost.Run(1f);

        // Weapon 1 costs 100, and buying it a second time charges nothing, leaving 300.
        shop.PurchaseWeapons("1");
        shop.PurchaseWeapons("1");
        Assert.Equal(300, PlayerPrefs.GetInt("TotalCoins"));

        // By the previous test's labels, pack 2 costs 150 and pack 0 costs 50, so pack 1 takes the
        // other 100 and the three purchases spend all 300 coins.
        Play.Click("BuyHealth2", () => shop.PurchaseHealths("2"));
        Assert.Equal(50, PlayerPrefs.GetInt("Health"));
        Assert.False(GameObject.Find("BuyHealth2").GetComponent<Button>().enabled);
        Play.Click("BuyHealth1", () => shop.PurchaseHealths("1"));
        Assert.Equal(80, PlayerPrefs.GetInt("Health"));
        Play.Click("BuyHealth0", () => shop.PurchaseHealths("0"));
        Assert.Equal(10, PlayerPrefs.GetInt("Health"));
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
        // With 0 coins, a repeat purchase leaves the total at 0 instead of going negative.
        Play.Click("BuyHealth0", () => shop.PurchaseHealths("0"));
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
    }

    [Fact]
    public void BackKeyQuits()
    {
        Play.Menu();
        EngineHost.Step(0.1f);
        Assert.False(EngineHost.quitAsked);
        // Escape in the menu asks to quit on the next frame.
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.Step(0.1f);
        Assert.True(EngineHost.quitAsked);
    }
}
