using UnityEngine;
using Xunit;
using static build;

/// <summary>
/// The difficulty: gameLevelControl moves the level by the player's HP trend, sets its spawners' limits by the level,
/// keeps eventGameLevel's floor and tells the spawned enemies to escape.
/// </summary>
public class LevelTests : emptyScene
{
    gameLevelControl control;

    /// <summary>
    /// The stage with a level control checking every 1.2 seconds, its spawners, and the "gameLevel" event step.
    /// </summary>
    stage levelStage(int level = 1)
    {
        stage s = loadStage(false, st =>
        {
            control = obj("gameLevelControl").add<gameLevelControl>();
            control.iPlayerChara = st.player;
            control.inputTime = 1.2f;
            control.level = level;
            control.spawnZako = spawner("spawnZako", 25);
            control.spawnTyuu = spawner("spawnTyuu", 0);
            control.spawnBoss = spawner("spawnBoss", 0);
            control.trapSpawn = obj("trapSpawn").add<trapSpawn>();
            st.step<eventGameLevel>("gameLevel").gameLevelControl = control;
        });
        s.player.iStatus.status.hpSpeed = 0;
        return s;
    }

    static enemySpawn2 spawner(string name, float z)
    {
        var s = obj(name, null, 0, 0, z).add<enemySpawn2>();
        s.parrent = obj(name + "Enemies").transform;
        s.enemyList = GameObject.Find("enemyList").GetComponent<enemyList>();
        return s;
    }

    /// <summary>
    /// Gives the small fry's spawner two of the stage's enemies, kept hidden in the enemy list for it to place.
    /// </summary>
    void stock(stage s)
    {
        enemySpawn2 zako = control.spawnZako;
        GameObject enemy = s.enemySpawn.enemyList[0];
        for (int i = 0; i < 2; i++)
        {
            GameObject copy = Object.Instantiate(enemy);
            copy.name = "enemy";
            copy.GetComponentInChildren<IChara>().iWeaponManager.GetComponent<weaponChange>().bulletList = GameObject.Find("bulletList").GetComponent<bulletList>();
            copy.SetActive(false);
            zako.enemyList.setEnemy(copy);
        }
        zako.enemyModelList.Add(enemy.GetComponentInChildren<modelInfo>(true).gameObject);
        zako.spawnPlaying = true;
    }

    /// <summary>
    /// Runs to the level control's next check.
    /// </summary>
    void check()
    {
        do Engine.Step(frame); while (control.time != control.inputTime);
    }

    /// <summary>
    /// changeSpawn's table: the limits of the small fry, middle, boss and trap spawners at levels 1 to 10.
    /// </summary>
    void limitsFollowTheLevel()
    {
        int l = control.level - 1;
        Assert.Equal("0111122222"[l] - '0', control.spawnZako.spawnSuuMax);
        Assert.Equal("0001111122"[l] - '0', control.spawnTyuu.spawnSuuMax);
        Assert.Equal("0000111112"[l] - '0', control.spawnBoss.spawnSuuMax);
        Assert.Equal("0011112333"[l] - '0', control.trapSpawn.spawnSuuMax);
    }

    [Fact]
    public void theLevelRisesWhileHpHoldsFallsWhenItDropsAndNeverBelowTheEventsFloor()
    {
        stage s = levelStage();
        int before = control.level;
        for (int i = 0; i < 20 && control.level < 7; i++)
        {
            check();
            Assert.InRange(control.level - before, 0, 1);
            limitsFollowTheLevel();
            before = control.level;
        }
        Assert.Equal(7, control.level);
        Assert.Equal(10, s.player.iStatus.getHp());

        s.eventManager.eventExe(new eventListInfo("gameLevel", 0) { addMinLevel = 4 }, null);
        Assert.Equal(5, control.minLevel);
        var damage = s.player.iActionManager.getIActionDamage().actionDamage;
        for (int i = 0; i < 6; i++)
        {
            Assert.True(damage.damage(s.player, 1));
            check();
            Assert.InRange(before - control.level, 0, 4);
            Assert.True(control.level >= 5);
            limitsFollowTheLevel();
            before = control.level;
        }
        Assert.Equal(5, control.level);
    }

    [Fact]
    public void escapeFlgTellsEveryActiveSpawnedEnemyToEscapeNowEvenWithOneTurnedOffByDistance()
    {
        stage s = levelStage(6);
        stock(s);
        control.spawnZako.inputSpawnTime = 1;
        run(1.2f);
        IAiChara[] enemies = control.spawnZako.parrent.GetComponentsInChildren<IAiChara>(true);
        Assert.Equal(2, enemies.Length);
        control.spawnZako.spawnPlaying = false;
        Vector3 player = s.player.transform.position;
        enemies[0].transform.parent.position = player + new Vector3(60, 0, 0);
        enemies[1].transform.parent.position = player + new Vector3(0, 0, 8);
        run(2.1f);
        Assert.False(enemies[0].gameObject.activeSelf);

        control.escapeFlg = true;
        run(0.1f);
        Assert.Equal(1, control.level);
        Assert.True(enemies[1].playerDistanceManager.escapeStartTime.escapeStart);

        // The one turned off flees as soon as it is back and sees the player.
        enemies[0].transform.parent.position = player + new Vector3(0, 0, -5);
        run(2.2f);
        Assert.True(enemies[0].gameObject.activeSelf);
        Assert.True(enemies[0].playerDistanceManager.escapeStartTime.escapeStart);
    }
}
