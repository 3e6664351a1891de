/*
 * Adjusts a difficulty level between 1 and 10 on a repeating timer and turns it into spawn caps.
 * Each time the countdown runs out, the player's current HP is compared with the HP saved at the
 * previous check. If HP has not dropped, the level rises by 0 or 1; otherwise it falls by 0 to 4,
 * never below minLevel. changeSpawn then writes per-level caps into three enemySpawn2 spawners and
 * one trapSpawn. Setting escapeFlg resets the level and calls nowPlay on the distance manager of
 * each active spawned enemy.
 */
using UnityEngine;

public class gameLevelControl : MonoBehaviour
{
    public bool escapeFlg;

    public int level = 1;
    public int minLevel = 1;
    /// <summary>
    /// Seconds left until the next level check; it counts down each frame and is refilled from
    /// inputTime.
    /// </summary>
    public float time; 
    public float inputTime;

    public IPlayerChara iPlayerChara;
    /// <summary>
    /// HP recorded at the last check; its Inspector value is the baseline for the first check.
    /// </summary>
    public float taihiHp;

    public enemySpawn2 spawnZako;
    public enemySpawn2 spawnTyuu;
    public enemySpawn2 spawnBoss;
    public trapSpawn trapSpawn;

    public int zako;
    public int tyuu;
    public int boss;
    public int trap;


    public void Start()
    {
        // Starts at the level-1 caps, which are all zero, whatever value the level field holds.
        changeSpawn(1);
    }

    private void Update()
    {
        time -= Time.deltaTime;
        if (time <= 0)
        {
            time = inputTime;
            // Equal HP counts as not hurt: with taihiHp 80 and HP 80 the level can rise, while HP
            // 79 makes it drop.
            if(iPlayerChara.iStatus.getHp() >= taihiHp)
            {
                // Random.Range with ints excludes the maximum, so this adds 0 or 1, and the branch
                // below subtracts 0 to 4; for example, level 6 can fall to 2, but never below
                // minLevel.
                level = Mathf.Clamp(level + Random.Range(0, 2), minLevel, 10);
                Debug.Log("levelUp" + level);
            }
            else
            {
                level = Mathf.Clamp(level - Random.Range(0, 5), minLevel, 10);
                Debug.Log("levelDown" + level);
            }
            taihiHp = iPlayerChara.iStatus.getHp();
            changeSpawn(level);
            
        }
        if(escapeFlg)
        {
            escapeFlg = false;
            // Only the level is reset here; spawn caps keep their values until the next timer tick
            // calls changeSpawn, and that tick's clamp also lifts the level back up to minLevel.
            level = 1;
            // Walks only the direct children of each spawner's parrent object.
            for(int i = 0;i<spawnZako.parrent.transform.childCount;i++)
            {
                GameObject child = spawnZako.parrent.transform.GetChild(i).gameObject;
                // Inactive children are skipped; an active one whose character the distance check
                // turned off is told too, and flees once it is back.
                if (!child.activeSelf)
                {
                    continue;
                }
                child.GetComponentInChildren<IAiChara>(true).playerDistanceManager.nowPlay();
            }

            for (int i = 0; i < spawnTyuu.parrent.transform.childCount; i++)
            {
                GameObject child = spawnTyuu.parrent.transform.GetChild(i).gameObject;
                if (!child.activeSelf)
                {
                    continue;
                }
                child.GetComponentInChildren<IAiChara>(true).playerDistanceManager.nowPlay();
            }
            for (int i = 0; i < spawnBoss.parrent.transform.childCount; i++)
            {
                GameObject child = spawnBoss.parrent.transform.GetChild(i).gameObject;
                if (!child.activeSelf)
                {
                    continue;
                }
                child.GetComponentInChildren<IAiChara>(true).playerDistanceManager.nowPlay();
            }
        }
    }

    /// <summary>
    /// Levels outside 1 to 10 match no branch, so the previous counts are applied again; for
    /// example, level 7 gives zako 2, tyuu 1, boss 1 and trap 2.
    /// </summary>
    public void changeSpawn(int level)
    {
        if(level == 1)
        {
            zako = 0;
            tyuu = 0;
            boss = 0;
            trap = 0;
        }
        else if(level == 2) 
        {
            zako = 1;
            tyuu = 0;
            boss = 0;
            trap = 0;
        }
        else if (level == 3)
        {
            zako = 1;
            tyuu = 0;
            boss = 0;
            trap = 1;
        }
        else if (level == 4)
        {
            zako = 1;
            tyuu = 1;
            boss = 0;
            trap = 1;
        }
        else if (level == 5)
        {
            zako = 1;
            tyuu = 1;
            boss = 1;
            trap = 1;
        }
        else if (level == 6)
        {
            zako = 2;
            tyuu = 1;
            boss = 1;
            trap = 1;
        }
        else if (level == 7)
        {
            zako = 2;
            tyuu = 1;
            boss = 1;
            trap = 2;
        }
        else if (level == 8)
        {
            zako = 2;
            tyuu = 1;
            boss = 1;
            trap = 3;
        }
        else if (level == 9)
        {
            zako = 2;
            tyuu = 2;
            boss = 1;
            trap = 3;
        }
        else if (level == 10)
        {
            zako = 2;
            tyuu = 2;
            boss = 2;
            trap = 3;
        }
        // With the table above, these clamps never change a value; they bound the caps at 2 per
        // enemy spawner and 3 for traps.
        spawnZako.spawnSuuMax = Mathf.Clamp(zako, 0, 2);
        spawnTyuu.spawnSuuMax = Mathf.Clamp(tyuu, 0, 2);
        spawnBoss.spawnSuuMax = Mathf.Clamp(boss, 0, 2);
        trapSpawn.spawnSuuMax = Mathf.Clamp(trap, 0, 3);

    }

    /// <summary>
    /// Does not change level itself; a raised minLevel takes effect at the clamp on the next timer
    /// tick.
    /// </summary>
    public void addMinLevel(int addSuu)
    {
        minLevel = Mathf.Clamp(minLevel + addSuu, 1, 10);
    }
}
