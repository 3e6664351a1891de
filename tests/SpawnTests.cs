/*
 * Runs whole-stage scenarios for enemy spawners, stage-object placement, a trap spawner, the
 * resource grid, distance culling and team capture points. Each test starts from loadStage on a
 * fresh empty scene and advances the engine with run and hold. Tests that need extra objects build
 * them inside loadStage's callback, so the objects exist before the stage's first frames run.
 * Other tests change the returned stage afterwards. trapsAtThePlayer, turret and point are
 * builders used only here; they wire components by hand, field by field.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static build;

/// <summary>
/// Spawners, stage objects, traps, the resource grid, capture points and distance culling.
/// </summary>
public class SpawnTests : emptyScene
{
    [Fact]
    public void aSpawnersEnemyAppearsAtItsPlaceAndComesBackAfterTheRefillTime()
    {
        // loadStage leaves the spawner off by default, so nothing spawns until spawnPlaying is set
        // below.
        stage s = loadStage();
        s.enemySpawn.transform.position = new Vector3(10, 0, 10);
        // With radius zero, the test expects the spawn exactly at (10, 0, 10) rather than
        // somewhere around it.
        s.enemySpawn.GetComponent<circlePos2>().radius = 0;
        s.enemySpawn.spawnPlaying = true;
        run(0.1f);
        IAiChara e = s.enemySpawn.GetComponentInChildren<IAiChara>();
        // The spawner places the character's parent object, so the parent's position is the one
        // compared.
        Assert.Equal(new Vector3(10, 0, 10), e.transform.parent.position);
        Assert.Equal(1, s.enemySpawn.spawnSuu);

        // Setting hp to 1 and dealing 2 makes this single hit lethal.
        e.iStatus.setHp(1);
        e.iStatus.status.hpMenuManager = s.hpMenuManager;
        e.iActionManager.getIActionDamage().actionDamage.damage(e, 2);
        run(5);
        // Assert.False on a Unity object passes once that object is destroyed, because of Unity's
        // overloaded bool conversion.
        Assert.False(e);
        run(1.2f);
        // After another 1.2 seconds the spawner has refilled its slot, and exactly one enemyChara
        // stands under it again.
        Assert.Single(s.enemySpawn.GetComponentsInChildren<enemyChara>());
    }

    [Fact]
    public void enemySpawn2sSpawnPointStartsFromItsPlaceEachTime()
    {
        stage s = loadStage();
        var g = obj("spawn2", null, 4, 0, 4);
        g.add<circlePos2>();
        var spawner = g.add<enemySpawn2>();
        // Calling pos() twice gives the same point both times: each pick starts from the spawner's
        // own place, so results do not drift.
        Assert.Equal(new Vector3(4, 0, 4), spawner.pos());
        Assert.Equal(new Vector3(4, 0, 4), spawner.pos());

        // With no random pick, it spawns the model it is set to, from two kept enemies.
        var kept = GameObject.Find("enemyList").GetComponent<enemyList>();
        var set = obj("spawn2Set");
        // The object stays inactive while its fields are filled, so the spawner finds them set
        // when it is enabled.
        set.SetActive(false);
        spawner = set.add<enemySpawn2>();
        foreach (string name in new[] { "enemy", "enemyB" })
        {
            // Each copy of the stage's first enemy is renamed, deactivated and kept in enemyList,
            // and a model prefab whose modelInfo carries the same name is added. The names are
            // "enemy" and then "enemyB".
            GameObject copy = Object.Instantiate(s.enemySpawn.enemyList[0]);
            copy.GetComponentInChildren<modelInfo>().objName = copy.name = name;
            copy.SetActive(false);
            kept.setEnemy(copy);
            spawner.enemyModelList.Add(prefab(name + "Model"));
            spawner.enemyModelList[spawner.enemyModelList.Count - 1].add<modelInfo>().objName = name;
        }
        spawner.enemyList = kept;
        spawner.parrent = set.transform;
        spawner.spawnPlaying = true;
        // A maximum of one means exactly one kept enemy should be active after spawning.
        spawner.spawnSuuMax = 1;
        set.SetActive(true);
        run(0.1f);
        // Only the first listed enemy, "enemy", is active; the predicate form of Assert.Single
        // fails if none or both are.
        Assert.Equal("enemy", Assert.Single(kept.enemys, e => e.activeSelf).name);
    }

    [Fact]
    public void stageObjectsStandAtTheirMarkersWhenTheStageStarts()
    {
        stage s = loadStage(false, st =>
        {
            var traps = chara.trap(st);
            var spawnManager = GameObject.Find("spawnManager").GetComponent<SpawnManager>();
            spawnManager.trapObj = traps.shell;
            var stageManager = obj("stageManager").add<StageManager>();
            // Each group gets a marker at x equal to the group name's length and z = 3. That gives
            // traps at 5, treasureChests at 14 and keyItems at 8, the positions asserted at the
            // end.
            var groups = new[] { "traps", "treasureChests", "keyItems" };
            foreach (string group in groups)
            {
                var parent = obj(group, stageManager.gameObject);
                // Traps use the trap model from chara.trap; chests and key items use plain
                // prefabs.
                var model = group == "traps" ? traps.model : prefab(group + "Model");
                obj(group + "Marker", parent, group.Length, 0, 3).add<projectDataObj>().model = model;
            }
            stageManager.traps = GameObject.Find("traps");
            stageManager.treasureChests = GameObject.Find("treasureChests");
            stageManager.keyItems = GameObject.Find("keyItems");
            // ProjectDataSpawn places each kind of object under its own parent, and spawnManager
            // reaches it through IProjectDataSpawn.
            var spawn = obj("projectDataSpawn");
            var data = spawn.add<ProjectDataSpawn>();
            data.trapObj = traps.shell;
            data.iStageManager = spawn.add<IStageManager>();
            data.iStageManager.stageManager = stageManager;
            data.trapsParrent = obj("placedTraps").transform;
            data.tresureChestsParrent = obj("placedChests").transform;
            data.keyItemParrent = obj("placedItems").transform;
            spawnManager.iprojectDataSpwn = spawn.add<IProjectDataSpawn>();
            spawnManager.iprojectDataSpwn.projectDataSpawn = data;
        });
        // The first placed object under each parent stands at its marker's position.
        Assert.Equal(new Vector3(5, 0, 3), GameObject.Find("placedTraps").transform.GetChild(0).position);
        Assert.Equal(new Vector3(14, 0, 3), GameObject.Find("placedChests").transform.GetChild(0).position);
        Assert.Equal(new Vector3(8, 0, 3), GameObject.Find("placedItems").transform.GetChild(0).position);
    }

    /// <summary>
    /// A trap spawner that puts its pooled trap where the player stands.
    /// </summary>
    static trapSpawn trapsAtThePlayer(stage st)
    {
        // The shared trap shell and model come from chara.trap. The object stays inactive until
        // every field is set, and playerPos ties the spawn point to the player.
        var traps = chara.trap(st);
        var g = obj("trapSpawn");
        g.SetActive(false);
        var spawner = g.add<trapSpawn>();
        spawner.trapObj = traps.shell;
        spawner.trapModelList.Add(traps.model);
        spawner.enemyList = GameObject.Find("enemyList").GetComponent<enemyList>();
        spawner.spawnPlaying = true;
        spawner.spawnSuuMax = 1;
        g.add<playerPos>().player = st.player.gameObject;
        g.add<circlePos2>();
        g.SetActive(true);
        return spawner;
    }

    [Fact]
    public void aTrapHitsThePlayerWhoWalksInAndReArmsAfterItsInterval()
    {
        // The spawner is captured from the callback, which runs during loadStage.
        trapSpawn spawner = null;
        stage s = loadStage(false, st => spawner = trapsAtThePlayer(st));
        s.player.iStatus.status.hpSpeed = 0;
        run(0.2f);
        trap t = spawner.GetComponentInChildren<trap>();
        Assert.True(t);
        // The trap is placed where the player stood and is armed right after spawning.
        Assert.Equal(s.player.transform.position, t.transform.parent.position);
        Assert.True(t.playing);

        // Armed after its spawn, it hits whoever walks in, then waits its interval to re-arm.
        hold(KeyCode.DownArrow, 1);
        hold(KeyCode.UpArrow, 1);
        run(0.2f);
        // Each hit takes 2: hp reads 8 here, then 6, then 4.
        Assert.Equal(8, s.player.iStatus.getHp());
        // After a hit the trap disarms; one second away from it is enough for it to re-arm.
        Assert.False(t.playing);
        hold(KeyCode.DownArrow, 1);
        run(1);
        Assert.True(t.playing);
        hold(KeyCode.UpArrow, 1.6f);
        run(0.2f);
        Assert.Equal(6, s.player.iStatus.getHp());

        // A one-shot model's trigger goes off after its hit.
        ((trapModelInfo)t.iChara.iModelManager.getCurrentModel()).oneShot = true;
        hold(KeyCode.DownArrow, 1);
        run(1);
        hold(KeyCode.UpArrow, 1.6f);
        run(1.5f);
        // The third pass still lands a hit, bringing hp to 4.
        Assert.Equal(4, s.player.iStatus.getHp());
        hold(KeyCode.DownArrow, 1);
        hold(KeyCode.UpArrow, 1.6f);
        run(0.2f);
        // Another pass leaves hp at 4, because the one-shot trigger no longer fires.
        Assert.Equal(4, s.player.iStatus.getHp());
    }

    [Fact]
    public void theResourceGridIsCentredOnThePlayerAndReportsItsMap()
    {
        stage s = loadStage();
        // The player stands at (3, 1, 7), so the grid centres on that point.
        s.player.transform.position = new Vector3(3, 1, 7);
        var resource = prefab("resource");
        obj("body", resource).add<charaBase>().enabled = false;
        var cell = prefab("resourceSpawn").add<resourceSpawn>();
        cell.resourceList.AddRange(new[] { resource, resource, resource });
        cell.spawnSuuMax = 1;
        // Each cell holds at most one resource, and posMaxSise is zero.
        cell.posMaxSise = 0;
        var g = obj("resources");
        g.SetActive(false);
        var grid = g.add<resourceSpawnManager>();
        grid.resourceSpawnObj = cell.gameObject;
        // suu = 2 and size = 10 give a 2 by 2 grid with cells 10 apart.
        grid.suu = 2;
        grid.size = 10;
        grid.player = s.player.gameObject;
        grid.iMainManager = s.iMainManager;
        g.SetActive(true);
        run(0.1f);

        var cells = new List<Vector3>();
        foreach (Transform t in g.transform) cells.Add(t.position);
        // Worked example: x is 3 ± 5, giving -2 and 8; z is 7 ± 5, giving 2 and 12; y stays at 1.
        // Children run through x first, then z.
        Assert.Equal(new[] { new Vector3(-2, 1, 2), new Vector3(8, 1, 2), new Vector3(-2, 1, 12), new Vector3(8, 1, 12) }, cells);
        // The first cell has spawned its single allowed resource.
        Assert.Equal(1, g.transform.GetChild(0).GetComponent<resourceSpawn>().spawnSuu);
    }

    [Fact]
    public void aFarCharacterIsTurnedOffAndComesBackNear()
    {
        stage s = loadStage(true);
        run(0.1f);
        IAiChara e = s.enemySpawn.GetComponentInChildren<IAiChara>();
        GameObject chara = e.gameObject;
        // Moving the parent to x = 60 puts the character far from the player.
        e.transform.parent.position = new Vector3(60, 0, 0);
        run(2.1f);
        // Once culled, the character is inactive and its spawn slot is freed, so the count is
        // zero.
        Assert.False(chara.activeSelf);
        Assert.Equal(0, s.enemySpawn.spawnSuu);
        run(2.1f);
        e.transform.parent.position = new Vector3(5, 0, 0);
        run(2.1f);
        // Brought back to x = 5, the same object is active again after the next 2.1 seconds.
        Assert.True(chara.activeSelf);
    }

    /// <summary>
    /// A point's turret prefab: a character that fires at other teams in range, and a death that hands the point over.
    /// </summary>
    static GameObject turret(stage s)
    {
        // The turret sits one unit up inside a "point" root on the chara layer. Its IChara and
        // pointChara refer to each other.
        var root = prefab("point");
        var c = obj("turret", root, 0, 1, 0);
        c.layer = layer("chara");
        var ic = c.add<IChara>();
        var t = c.add<pointChara>();
        t.iChara = ic;
        ic.charaBase = t;
        t.enemyDis = 8;
        t.bullet = s.bullet;
        var teamOf = c.add<team>();
        c.add<teamManager>().teamList.Add(teamOf);
        c.add<muteki>();
        c.add<CharacterController>();
        var gun = c.add<weaponBullet>();
        gun.damage = 2;
        gun.bulletSpeed = gun.baseSpeed = 20;
        var st = obj("status", c);
        ic.iStatus = st.add<IStatus>();
        ic.iStatus.status = st.add<Status>();
        var mm = obj("modelManager", c);
        ic.iModelManager = mm.add<IModelManager>();
        var manager = ic.iModelManager.modelManager = mm.add<modelManager>();
        manager.iChara = ic;
        var model = obj("model", mm).add<modelInfo>();
        manager.modelObj = model;
        var ms = obj("status", model.gameObject);
        model.iStatus = ms.add<IStatus>();
        model.iStatus.status = ms.add<Status>();
        // The model's status gives the turret 4 hp.
        model.iStatus.status.hp = model.iStatus.status.hpMax = 4;
        var body = obj("body", model.gameObject);
        body.add<MeshRenderer>();
        body.add<materialChange>();
        model.modelMesh.Add(body);
        var am = obj("actionManager", c);
        ic.iActionManager = am.add<IActionManager>();
        var m2 = am.add<actionManager2>();
        ic.iActionManager.actionManager = m2;
        m2.iActionDamage = am.add<IActionDamage>();
        var damage = m2.iActionDamage.actionDamage = am.add<actionDamage>();
        damage.damageExeBase = am.add<damageExeBase>();
        damage.actionDeath = am.add<actionDeath>();
        // The death handler is given the model manager. A child enemySpawn is also added under the
        // turret.
        c.add<deathexePointChara>().modelManager = manager;
        obj("pointChara_spawn", c).add<enemySpawn>();
        return root;
    }

    /// <summary>
    /// Builds a team point at depth z with a single turret slot, and registers it in the manager's
    /// pointSpawnList.
    /// </summary>
    static pointSpawn point(stage s, enemyPointManager points, string team, float z, GameObject turretPrefab)
    {
        var g = obj(team + "Point", points.gameObject, 0, 0, z);
        g.add<team>().team1 = team;
        g.add<muteki>();
        g.add<node>().linkParent = g.transform;
        var p = g.add<pointSpawn>();
        p.pointObj = turretPrefab;
        p.red_spawn = points.red_spawn;
        p.blue_spawn = points.blue_spawn;
        p.spawnSuuMax = 1;
        p.player = s.player.transform;
        points.pointSpawnList.Add(g);
        return p;
    }

    [Fact]
    public void aTurretFiresAtAnotherTeamAndItsPointChangesTeamWhenItDies()
    {
        pointSpawn red = null, blue = null;
        stage s = loadStage(false, st =>
        {
            var g = obj("points");
            var points = g.add<enemyPointManager>();
            // The point manager hands its red and blue spawners to every point it holds.
            points.red_spawn = obj("redSpawn", g).add<enemySpawn>();
            points.blue_spawn = obj("blueSpawn", g).add<enemySpawn>();
            var link = prefab("link");
            link.add<link>();
            // The link prefab has two lines, each with a renderer and materialChange.
            foreach (string line in new[] { "line1", "line2" })
            {
                var lineObj = obj("lineObj", obj(line, link));
                lineObj.add<MeshRenderer>();
                lineObj.add<materialChange>();
            }
            points.linkObj = link;
            GameObject t = turret(st);
            red = point(st, points, "red", 6, t);
            blue = point(st, points, "blue", -30, t);
            // Red's node lists blue, so one link is expected between them.
            red.GetComponent<node>().nodeList.Add(blue.GetComponent<node>());
        });
        s.player.iStatus.status.hpSpeed = 0;
        run(1.5f);
        pointChara gun = red.GetComponentInChildren<pointChara>();
        Assert.Equal("red", gun.GetComponent<team>().team1);
        // Within 1.5 seconds the red turret has fired at the player and lowered the player's hp.
        Assert.True(s.player.iStatus.getHp() < 10);
        Assert.Single(red.GetComponent<node>().linkList);

        gun.iChara.iStatus.setHp(1);
        // The player's own weapon fires a bullet from two units toward -z of the turret, aimed
        // along +z at it. The turret's hp was first set to 1, so this one hit kills it.
        fire(s, s.player.iWeaponManager.GetComponent<weaponChange>().currentWeapon.GetComponent<weaponBullet>(), gun.transform.position + new Vector3(0, 0, -2), Vector3.forward);
        run(0.3f);
        Assert.False(gun);
        // The turret's death hands the point to blue.
        Assert.Equal("blue", red.GetComponent<team>().team1);
        run(5.2f);
        // After 5.2 seconds a new turret stands on the point, on the blue team.
        Assert.Equal("blue", red.GetComponentInChildren<pointChara>().GetComponent<team>().team1);
    }
}
