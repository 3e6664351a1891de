/*
 * Tests weapons on the loaded stage: switching by name, bullets and their range, homing and
 * growth, a flashlight beam with its energy bar, the item inventory, pickups and the ending
 * counter. enemyAhead places a stilled enemy in front of the player for hit tests; those tests
 * need loadStage(true) so the enemy exists.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static build;

/// <summary>
/// Weapons, bullets, the flashlight, the inventory, pickups and money.
/// </summary>
public class WeaponTests : emptyScene
{
    /// <summary>
    /// Runs a moment so the enemy spawns. It clears searchFlg and yosokuPlaying and sets the input
    /// stop flag before placing the enemy z ahead of the player and one unit lower.
    /// </summary>
    static IAiChara enemyAhead(stage s, float z)
    {
        run(0.1f);
        IAiChara e = s.enemySpawn.GetComponentInChildren<IAiChara>();
        e.IAi.enemyAiBase.searchFlg = false;
        e.IAi.enemyAiBase.yosokuPlaying = false;
        e.iInputManager.setStopFlg(true);
        e.transform.parent.position = s.player.transform.position + new Vector3(0, -1, z);
        return e;
    }

    [Fact]
    public void thePlayerEquipsAWeaponByNameAndItsBulletFliesToTheEnemyAndEnds()
    {
        stage s = loadStage(true);
        IAiChara e = enemyAhead(s, 8);
        weaponChange change = s.player.iWeaponManager.GetComponent<weaponChange>();
        weapon scene = change.currentWeapon;

        // Switching by name puts a new weapon under the main-weapon equipment point, records it as
        // mainWeapon and sets maeTime to 0.2. The old weapon is gone a frame later.
        s.player.iWeaponManager.changeWeapon("gun");
        weapon gun = change.currentWeapon;
        Assert.NotSame(scene, gun);
        Assert.Equal(s.player.iModelManager.getmainWeaponEquipmentPos(), gun.transform.parent);
        Assert.Same(gun.gameObject, s.player.iWeaponManager.getEquipment().mainWeapon);
        Assert.Equal(0.2f, s.player.iWeaponManager.getMaeTime());
        run(0.1f);
        Assert.False(scene);

        // "sword" leaves no live current weapon, so "gun" is chosen again before firing.
        s.player.iWeaponManager.changeWeapon("sword");
        Assert.False(change.currentWeapon);
        s.player.iWeaponManager.changeWeapon("gun");

        press(KeyCode.Mouse0);
        bullet shot = null;
        // Steps frame by frame, up to 60 frames, until the shot shows up in bulletList.
        for (int i = 0; i < 60 && shot == null; i++)
        {
            Engine.Step(frame);
            shot = GameObject.Find("bulletList").GetComponentInChildren<bullet>();
        }
        Assert.Equal(6, shot.damage);
        Assert.Equal(20, shot.bulletDistance.firingRange);
        run(0.5f);
        // Half a second later the bullet has ended and the enemy's hp is 0.
        Assert.False(shot.gameObject.activeSelf);
        Assert.Equal(0, e.iStatus.getHp());
    }

    [Fact]
    public void aWeaponFiresOneBulletPerAttackPointAtItsInterval()
    {
        stage s = loadStage();
        s.player.iWeaponManager.changeWeapon("shotgun");
        weapon shotgun = s.player.iWeaponManager.getCurrentWeapon();
        Transform bullets = GameObject.Find("bulletList").transform;
        // One bullet appears at once, then another every 0.25 seconds; after the third, firing
        // stops.
        shotgun.bulletMake(s.player.iModelManager);
        Engine.Step(frame);
        Assert.Equal(1, bullets.childCount);
        run(0.25f);
        Assert.Equal(2, bullets.childCount);
        run(0.25f);
        Assert.Equal(3, bullets.childCount);
        Assert.False(shotgun.firing);
    }

    [Fact]
    public void aBulletEndsAtItsRangeHomesOnATargetAndGrowsFromItsFirstSize()
    {
        stage s = loadStage();
        weaponBullet gun = s.player.iWeaponManager.getCurrentWeapon().GetComponent<weaponBullet>();
        gun.firingRange = 5;
        gun.owner = s.player.gameObject;
        bulletList list = GameObject.Find("bulletList").GetComponent<bulletList>();
        GameObject b = list.addBullet(s.bullet);
        b.transform.SetParent(list.transform);
        // The bullet starts at (0, 10, 0) with the red target at (10, 10, 0), straight along +x.
        b.transform.position = new Vector3(0, 10, 0);
        var grow = b.add<bulletScale>();
        grow.scale = Vector3.one;
        var homing = b.add<bulletTarget>();
        homing.enemyDis = 50;
        var target = obj("target", null, 10, 10, 0);
        target.layer = layer("chara");
        target.add<BoxCollider>();
        target.add<team>().team1 = "red";
        b.GetComponent<bullet>().infoSet(gun);
        run(0.15f);
        Assert.True(b.transform.forward.x > 0.1f);
        Assert.True(b.transform.localScale.x > 1.2f);
        run(0.3f);
        // With a range of 5, the bullet has ended by 0.45 seconds.
        Assert.False(b.activeSelf);
        // Calling infoSet again resets the scale to the first size.
        b.GetComponent<bullet>().infoSet(gun);
        Assert.Equal(Vector3.one, b.transform.localScale);
    }

    [Fact]
    public void theFlashlightsBeamDamagesTheHitBoxInItAndItsEnergyFallsAndRefills()
    {
        stage s = loadStage(true);
        IAiChara e = enemyAhead(s, 6);
        IActionAttack attack = s.player.iActionManager.getIActionAttack();
        var lightObj = obj("attackSpotlight", s.player.gameObject);
        lightObj.add<Light>();
        var manager = lightObj.add<spotLightManager>();
        manager.spotlightObj = lightObj;
        manager.spotLightBar = obj("spotLightBar", GameObject.Find("Canvas")).add<spotLightBar>();
        manager.spotLightBar.barImage = manager.spotLightBar.gameObject.add<Image>();
        // Energy starts full at 1, with enelgySpeed 0.5.
        manager.enelgy = 1;
        manager.enelgySpeed = 0.5f;
        var flash = attack.gameObject.add<attackFlashLight>();
        flash.iChara = s.player;
        flash.actionCheck = attack.actionAttack.actionCheck;
        flash.spotLightManager = manager;
        flash.cam = s.player.iCameraManager.get3dCamera().GetComponent<Camera>();
        GameObject.Find("normalVcam").transform.position = s.player.transform.position;
        flash.bullet = s.bullet;
        var beam = flash.gameObject.add<weaponBullet>();
        beam.damage = 1;
        // The flashlight replaces the player's normal attack action.
        attack.actionAttack = flash;
        run(0.1f);

        press(KeyCode.Mouse0);
        run(0.5f);
        Assert.True(flash.playing);
        Assert.True(lightObj.GetComponent<Light>().enabled);
        Assert.True(e.iStatus.getHp() < 5);
        Assert.True(manager.enelgy < 0.8f);
        Assert.InRange(manager.spotLightBar.barImage.fillAmount, manager.enelgy, manager.enelgy + 0.02f);
        // The beam hurts the enemy, drains energy and keeps the bar's fill within 0.02 of it, all
        // without creating any bullets.
        Assert.Empty(GameObject.Find("bulletList").GetComponentsInChildren<bullet>());

        // Once the beam kills the enemy, it frees its spawn slot once.
        e.iStatus.setHp(1);
        manager.enelgy = 1;
        run(1.5f);
        Assert.True(e.charaBase.deathFlg);
        // The kill frees the spawn slot exactly once, so the count is zero and not negative.
        Assert.Equal(0, s.enemySpawn.spawnSuu);

        press(KeyCode.Mouse0);
        float low = manager.enelgy;
        run(0.3f);
        Assert.False(flash.playing);
        Assert.False(lightObj.GetComponent<Light>().enabled);
        // A second press turns the beam off, and energy refills by more than 0.2 within 0.3
        // seconds.
        Assert.True(manager.enelgy > low + 0.2f);
    }

    [Fact]
    public void itemsAreAddedMergedRemovedAndLookedUpByName()
    {
        stage s = loadStage();
        itemManager items = s.player.iItemManager.itemManager;
        item key = s.itemListManager.getItem("key");
        items.setItem(key);
        // Two additions of the same item merge into one entry of count 2.
        items.setItem(key);
        Assert.Equal(2, s.player.iItemManager.getItemSuu("key"));
        Assert.Equal(0, items.herasuItem("key"));
        Assert.Equal(1, items.herasuItem("key"));
        Assert.Equal(0, s.player.iItemManager.getItemSuu("key"));
        Assert.Equal("gun", s.player.iItemManager.getItemName(0));
        // Index 0 holds "gun", and an index beyond the list gives an empty string.
        Assert.Equal(string.Empty, s.player.iItemManager.getItemName(9));
        Assert.Same(s.itemListManager.weaponList.weapons[0], items.getWeapon("gun"));
        Assert.Null(items.getWeapon("key"));

        // setIniItem reads the current model's starting items, here 2 keys.
        s.player.iModelManager.getCurrentModel().iniItemManager.itemSuuList.Add(new itemSuu(key, 2));
        s.player.iItemManager.setIniItem();
        Assert.Equal(2, s.player.iItemManager.getItemSuu("key"));
    }

    [Fact]
    public void pickupsAddItemsMoneyAndKeyItemsAndTheLastKeyItemStartsTheEnding()
    {
        stage s = loadStage();
        eventManager events = s.eventManager;
        events.eventExe(new eventListInfo("item", 0) { pickupType = PickupType.item, itemName = "key", itemSuu = 2 }, null);
        Assert.Equal(2, s.player.iItemManager.getItemSuu("key"));

        events.eventExe(new eventListInfo("item", 0) { pickupType = PickupType.money, money = 5 }, null);
        // A pickup of 5 gives 15 coins, so the stage starts with 10.
        Assert.Equal(15, s.coins.getCoin());

        events.eventExe(new eventListInfo("item", 0) { pickupType = PickupType.keyItem, itemName = "key" }, null);
        // The key-item pickup fills the counter to 3/3 and shows the ending object.
        Assert.Equal("3/3", s.pickupItemGui.text.text);
        Assert.True(s.pickupItemGui.endingObj.activeSelf);
        run(0.1f);
        Assert.Equal("keyを手に入れた", s.message.GetComponentInChildren<Text>(true).text);
        // The message box shows the pickup text, and the queue holds 2 entries.
        Assert.Equal(2, s.message.messageQueue.Count);
    }

    [Fact]
    public void theEndingCounterMakesThePlayerInvulnerableForItsTime()
    {
        stage s = loadStage();
        var g = obj("ending3");
        g.SetActive(false);
        var counter = g.add<pickupItemGui3>();
        counter.text = g.add<Text>();
        counter.maxSuu = 1;
        counter.muteki = s.player.GetComponent<muteki>();
        counter.time1 = 10;
        g.SetActive(true);
        // Reaching maxSuu of 1 starts the counter's timed invulnerability, with time1 set to 10.
        counter.setPickupItem(1);
        run(0.5f);
        Assert.True(s.player.GetComponent<muteki>().muteki1);
    }
}
