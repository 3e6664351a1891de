/*
 * Puts characters through damage, death, revival and healing with real bullets. enemyOf waits for
 * the stage's spawner and returns its enemy. gunOf takes a character's current weapon. shoot fires
 * that weapon's bullet along −z from three units in front of a target and waits 0.3 s. Assertions
 * then read HP, flags, the HP bar, sounds and materials.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static build;

/// <summary>
/// Damage, death, revival and healing, through the stage's characters and bullets from their weapons.
/// </summary>
public class HealthTests : emptyScene
{
    /// <summary>
    /// The spawned enemy, which does not dodge the test's bullets.
    /// </summary>
    static IAiChara enemyOf(stage s)
    {
        // The spawner gets this first 0.1 s before an enemy is looked up under it.
        run(0.1f);
        IAiChara e = s.enemySpawn.GetComponentInChildren<IAiChara>();
        e.IAi.enemyAiBase.yosokuPlaying = false;
        return e;
    }

    static weaponBullet gunOf(IChara c)
    {
        return c.iWeaponManager.GetComponent<weaponChange>().currentWeapon.GetComponent<weaponBullet>();
    }

    /// <summary>
    /// A bullet of that weapon, fired from 3 units before the target's front at the target.
    /// </summary>
    static bullet shoot(stage s, weaponBullet gun, IChara target)
    {
        // Starting at z + 3 and moving along −z, the bullet meets the target after 3 units; 0.3 s
        // lets the hit land in these tests.
        bullet b = fire(s, gun, target.transform.position + new Vector3(0, 0, 3), -Vector3.forward);
        run(0.3f);
        return b;
    }

    [Fact]
    public void anEnemyBulletHurtsThePlayerAndStartsItsReactionAndAHitWhileInvincibleDoesNothing()
    {
        stage s = loadStage(true);
        IAiChara enemy = enemyOf(s);
        enemy.IAi.enemyAiBase.searchFlg = false;
        // With regeneration off, a 3-damage hit leaves exactly 10 − 3 = 7.
        s.player.iStatus.status.hpSpeed = 0;
        Transform p = s.player.transform;
        Vector3 before = p.position;

        bullet b = shoot(s, gunOf(enemy), s.player);
        Assert.False(b.gameObject.activeSelf);
        Assert.Equal(7, s.player.iStatus.getHp());
        // The hit turns on muteki1, drops the bar to 0.7, plays the damage clip, fades the body to
        // alpha 0.2 and knocks the player more than 0.2 units along −z.
        Assert.True(p.GetComponent<muteki>().muteki1);
        Assert.Equal(0.7f, s.hpMenuManager.bar.fillAmount, 3);
        Assert.Contains(s.player.iSoundSourceManager.soundSourceManager.audioSource_oneShot.oneShots, o => o.clip.name == "damage");
        Material body = s.player.iModelManager.getCurrentModel().modelMesh[0].GetComponent<Renderer>().material;
        Assert.Equal(0.2f, body.GetColor("_Color").a, 3);
        Assert.True(p.position.z < before.z - 0.2f);

        // A second hit during muteki1 leaves HP at 7; a second later the invincibility is over and
        // the body alpha is back at 1.
        shoot(s, gunOf(enemy), s.player);
        Assert.Equal(7, s.player.iStatus.getHp());
        run(1);
        Assert.False(p.GetComponent<muteki>().muteki1);
        Assert.Equal(1, body.GetColor("_Color").a, 3);

        // The player's own bullet leaves its HP unchanged.
        shoot(s, gunOf(s.player), s.player);
        Assert.Equal(7, s.player.iStatus.getHp());
    }

    [Fact]
    public void aKillingHitOnAnEnemyRunsEachEnemyHandler()
    {
        foreach (System.Type handler in new[] { typeof(actionDeath_enemy), typeof(actionDeath_enemy1), typeof(actionDeath_enemy2) })
        {
            stage s = loadStage(true);
            IAiChara enemy = enemyOf(s);
            actionDamage damage = enemy.iActionManager.getIActionDamage().actionDamage;
            // Each handler goes onto a fresh stage's damage object. Fields are filled by
            // reflection only where that handler declares a public field with that name, since
            // GetField returns null otherwise.
            var death = (actionDeath)damage.gameObject.AddComponent(handler);
            foreach (string f in new[] { "iChara", "chara", "weaponManager", "iModelManager", "enemyAi" })
            {
                var field = handler.GetField(f);
                if (field == null) continue;
                object value = f == "chara" ? enemy.charaBase : f == "iChara" ? enemy : f == "weaponManager" ? enemy.iWeaponManager.weaponManager : f == "iModelManager" ? (object)enemy.iModelManager : enemy.IAi.enemyAiBase;
                field.SetValue(death, value);
            }
            damage.actionDeath = death;
            // At 1 HP, one player bullet is a killing hit.
            enemy.iStatus.setHp(1);

            shoot(s, gunOf(s.player), enemy);
            Assert.Equal(0, enemy.iStatus.getHp());
            Assert.True(enemy.charaBase.deathFlg);
            Assert.False(enemy.iWeaponManager.getCurrentWeapon());
            // Only actionDeath_enemy1 is expected to set the death action, drop spawnSuu to 0 and
            // have the enemy destroyed within 4.5 s.
            if (handler == typeof(actionDeath_enemy1))
            {
                Assert.Equal("death", enemy.IAi.enemyAiBase.action);
                Assert.Equal(0, s.enemySpawn.spawnSuu);
                run(4.5f);
                Assert.False(enemy);
            }
        }
    }

    [Fact]
    public void actionDeath_destoryDestroysItsObject()
    {
        stage s = loadStage(true);
        IAiChara enemy = enemyOf(s);
        actionDamage damage = enemy.iActionManager.getIActionDamage().actionDamage;
        var death = damage.gameObject.add<actionDeath_destory>();
        // deathObject is the enemy's parent, so destroying it takes the enemy along; a destroyed
        // object compares false.
        death.deathObject = enemy.transform.parent.gameObject;
        damage.actionDeath = death;
        enemy.iStatus.setHp(1);
        shoot(s, gunOf(s.player), enemy);
        Assert.False(enemy);
    }

    [Fact]
    public void thePlayersDeathShowsTheGameOverAndItsRevivalPlacesItAgainWithFullHp()
    {
        stage s = loadStage(true);
        IAiChara enemy = enemyOf(s);
        enemy.IAi.enemyAiBase.searchFlg = false;
        mainManager main = GameObject.Find("mainManager").GetComponent<mainManager>();
        hold(KeyCode.UpArrow, 0.5f);
        // The player has walked forward, away from (0, 1, 0) where revival puts it. At 2 HP, the
        // enemy's 3-damage bullet kills it.
        s.player.iStatus.setHp(2);

        shoot(s, gunOf(enemy), s.player);
        Assert.True(s.player.charaBase.deathFlg);
        // Death switches to gameOverMode, shows the panel, blocks the menu and turns off the 3D
        // camera.
        Assert.Equal(gameMode.gameOverMode, main.gameMode);
        Assert.True(s.gameOverManager.gameOverPanel.activeSelf);
        Assert.False(main.GetComponent<gameConstraint>().menuOk);
        Assert.False(s.player.iCameraManager.iCamera3dManager.gameObject.activeSelf);

        GameObject.Find("continue").GetComponent<Button>().Click();
        // continue sets action mode at once. Placement and full HP follow within 3.2 s, after
        // which walking and shooting work again.
        Assert.Equal(gameMode.actionMode, main.gameMode);
        run(3.2f);
        Assert.Equal(new Vector3(0, 1, 0), s.player.transform.position);
        Assert.Equal(10, s.player.iStatus.getHp());
        Assert.False(s.player.charaBase.deathFlg);
        Assert.True(s.player.iCameraManager.iCamera3dManager.gameObject.activeSelf);
        Assert.False(s.gameOverManager.gameOverPanel.activeSelf);
        hold(KeyCode.UpArrow, 1);
        Assert.True(s.player.transform.position.z > 3);
        hold(KeyCode.Mouse0, 0.5f);
        Assert.NotEmpty(GameObject.Find("bulletList").GetComponentsInChildren<bullet>());
    }

    [Fact]
    public void regenerationAndAPotionHealUpToTheMaximumWithTheBarFollowing()
    {
        stage s = loadStage();
        s.player.iStatus.setHp(7);
        run(1.05f);
        // Regeneration adds 1 in about a second, so 7 becomes 8 and the bar shows 0.8. Three
        // seconds more stop at the maximum 10, not 11.
        Assert.Equal(8, s.player.iStatus.getHp());
        Assert.Equal(0.8f, s.hpMenuManager.bar.fillAmount, 3);
        run(3);
        Assert.Equal(10, s.player.iStatus.getHp());

        s.player.iStatus.setHp(4);
        var potion = obj("potion").add<itemDougu>();
        potion.hpKaifuku = 3;
        // exe returns true. Healing 3 takes 4 to 7, and a second potion takes 7 to 10 with the bar
        // full.
        Assert.True(potion.exe(s.player.gameObject));
        Assert.Equal(7, s.player.iStatus.getHp());
        potion.exe(s.player.gameObject);
        Assert.Equal(10, s.player.iStatus.getHp());
        Assert.Equal(1f, s.hpMenuManager.bar.fillAmount);
    }

    [Fact]
    public void aSpawnedEnemyTakesItsModelsStats()
    {
        stage s = loadStage(true);
        IAiChara enemy = enemyOf(s);
        Status model = enemy.iModelManager.getCurrentModel().iStatus.status;
        // The enemy's hpMax, attack power and starting HP equal its model's.
        Assert.Equal(model.hpMax, enemy.iStatus.getHpMax());
        Assert.Equal(model.attackPower, enemy.iStatus.getAttackPower());
        Assert.Equal(model.hpMax, enemy.iStatus.getHp());
    }

    [Fact]
    public void aBulletsHitWindowClosesAfterItsTimeAndATrapOrSpikesDoNotBreakTheHit()
    {
        stage s = loadStage(true);
        IAiChara enemy = enemyOf(s);
        weaponBullet gun = gunOf(s.player);

        // Fired high, with movement stopped and range raised so only its hit time can end it.
        // Moved onto the enemy after 3.1 s, it leaves HP at 5 and stays active.
        GameObject old = fire(s, gun, new Vector3(0, 50, 0), Vector3.forward).gameObject;
        old.GetComponent<bulletMove>().playing = false;
        old.GetComponent<bulletDistance>().firingRange = 100;
        run(3.1f);
        old.transform.position = enemy.transform.position;
        run(0.1f);
        Assert.Equal(5, enemy.iStatus.getHp());
        Assert.True(old.activeSelf);

        var t = obj("trap", null, 50, 1, 50);
        // A trap's own start needs its whole prefab; only its collider and its being a baseObject matter here.
        t.add<trap>().enabled = false;
        t.add<BoxCollider>();
        GameObject b = fire(s, gun, t.transform.position, Vector3.forward).gameObject;
        run(0.1f);
        // A bullet fired into the trap's collider is turned off.
        Assert.False(b.activeSelf);

        // Spikes hurt any character whose status has a bar, not only the player.
        enemy.iStatus.status.hpMenuManager = s.hpMenuManager;
        actionDamage damage = enemy.iActionManager.getIActionDamage().actionDamage;
        // damage returns true and takes the enemy from 5 to 3.
        Assert.True(damage.damage(enemy, 2));
        Assert.Equal(3, enemy.iStatus.getHp());
    }
}
