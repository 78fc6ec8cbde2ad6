/*
 * Runs a hail attack over a list of tiles in two timed rounds and then destroys its own object.
 * After SetStart, Update calls PlaySnowStorm every frame. Batch one drops at once and batches two
 * to four drop after their own countdowns; Start and ResetParameter switch off any batch the tile
 * count cannot fill. RandomSnowStorm picks tiles not yet hit this round, records them in
 * hadDownIndex, spawns the prefab on each and passes the tile to AttackEffectFunc. A round ends
 * when the first three intervals are all zero; the second round starts 0.3 seconds later, and
 * after it the object is destroyed.
 */
using UnityEngine;
using System.Collections.Generic;

public class SnowStorm : MonoBehaviour
{
    /// <summary>
    /// Receives the tile position each time hail is dropped on it.
    /// </summary>
    public delegate void AttackEffect(Vector3 tile);

    /// <summary>
    /// 冰暴技能AoE的预制
    /// </summary>
    public Transform snowStormPrafab;

    /// <summary>
    /// 角色技能点
    /// </summary>
    public Transform skillPoint;

    /// <summary>
    /// 是否开始执行
    /// </summary>
    public bool start;

    /// <summary>
    /// 冰暴技能效果回调
    /// </summary>
    public AttackEffect AttackEffectFunc;

    /// <summary>
    /// 冰暴音效
    /// </summary>
    public string snowStormSound;

    /// <summary>
    /// 待命放冰雹的坐标
    /// </summary>
    public List<Vector3> effectsTiles;

    /// <summary>
    /// 第二轮标志
    /// </summary>
    bool secondPlay;

    private float intervalTIme01 = 0.5f;
    private float intervalTIme02 = 0.2f;
    private float intervalTIme03 = 0.4f;
    private float intervalTIme04 = 0.3f;

    public float posYOffset = 0.1f;

    /// <summary>
    /// 之前已下冰雹的点
    /// </summary>
    private List<int> hadDownIndex = new List<int>();

    /// <summary>
    /// 第一轮标志
    /// </summary>
    bool firstPlay = true;

    /// <summary>
    /// 各批次冰雹是否还未下
    /// </summary>
    bool p1 = true;
    bool p2 = true;
    bool p3 = true;
    bool p4 = true;

    // Use this for initialization
    void Start()
    {
        // Batch sizes are 1, 2, 1 and count minus 4, so each tile is hit once per round. For 4
        // tiles batch four is off; for 3, batches three and four are off, leaving 1 plus 2. For 2
        // tiles batch two drops 1, and for 1 tile only batch one runs.
        int count = effectsTiles.Count;
        if ( count <= 4 )
        {
            p4 = false;
            intervalTIme03 = 0;
        }
        if  (count <= 3 )
        {
            p3 = false;
            intervalTIme02 = 0;
        }
        if ( count <= 1 )
        {
            p2 = false;
            intervalTIme01 = 0;
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (start)
        {
            if (firstPlay)
            {
                PlaySnowStorm();

                // A batch zeroes its interval when it fires, and disabled batches start at zero,
                // so all three being zero means every batch of the round is done.
                if (intervalTIme01 == 0 && intervalTIme02 == 0 && intervalTIme03 == 0)
                {
                    firstPlay = false;
                    secondPlay = true;

                    // The reset clears hadDownIndex, so the second round may hit the same tiles
                    // again.
                    ResetParameter();
                }
            }

            if (secondPlay)
            {
                // Counts the 0.3-second pause before the second round's first batch.
                intervalTIme04 -= Time.deltaTime;

                if (intervalTIme04 < 0)
                {
                    PlaySnowStorm();

                    if (intervalTIme01 == 0 && intervalTIme02 == 0 && intervalTIme03 == 0)
                    {
                        secondPlay = false;
                        ResetParameter();
                        firstPlay = true;
                        start = false;
                        
                        GameObject.Destroy(this.gameObject);
                    }
                }

            }
        }
    }

    /// <summary>
    /// 开始执行
    /// </summary>
    public void SetStart()
    {
        start = true;
    }

    /// <summary>
    /// 召唤冰雹
    /// </summary>
    /// <param name="pos"></param>
    public void AwakeSnowStorm(Vector3 pos)
    {
        pos.y += posYOffset;
        Instantiate(snowStormPrafab, pos, Quaternion.identity);
    }

    /// <summary>
    /// 召唤随机个数的冰雹
    /// </summary>
    /// <param name="amount">放冰雹的个数</param>
    public void RandomSnowStorm(List<Vector3> effectsTiles,int amount)
    {
        int count = amount;
        int id = 0;

        while (count > 0)
        {
            //是否已经下过冰雹
            id = RandomIndex();
            // Redraws until an unused index comes up. This ends only while some tile is still
            // unused, which the batch sizes guarantee.
            while (hadDownIndex.Contains(id))
            {
                id = RandomIndex();
            }

            // Once four tiles are used, every unused index up to 3 plus amount is dropped at once
            // and the loop stops. With 6 tiles, batch four has amount 2 and covers indices 0 to 5.
            if (hadDownIndex.Count >= 4)
            {
                int countTemp = 3 + amount;
                for (int index = 0; index <= countTemp; index++)
                {
                    if (!hadDownIndex.Contains(index))
                    {
                        AwakeSnowStorm(effectsTiles[index]);

                        //施放对起对应格子上角色的技能
                        if (AttackEffectFunc != null)
                        {
                            AttackEffectFunc(effectsTiles[index]);
                        }
                    }
                }
                break;
            }

            if (!hadDownIndex.Contains(id))
            {
                hadDownIndex.Add(id);
                AwakeSnowStorm(effectsTiles[id]);

                //施放对起对应格子上角色的技能
                if (AttackEffectFunc != null)
                {
                    AttackEffectFunc(effectsTiles[id]);
                }
            }

            count--;

        }
    }

    /// <summary>
    /// 执行冰暴技能
    /// </summary>
    public void PlaySnowStorm()
    {
        if (p1)
        {
            p1 = false;
            RandomSnowStorm(effectsTiles, 1);
            PlaySound();
        }
        else if (p2)
        {
            intervalTIme01 -= Time.deltaTime;

            if (intervalTIme01 < 0)
            {
                intervalTIme01 = 0;
                p2 = false;
                // With fewer than 3 tiles, only one is left for this batch after batch one.
                RandomSnowStorm(effectsTiles, effectsTiles.Count < 3 ? 1 : 2);
                PlaySound();
            }
        }
        else if (p3)
        {
            intervalTIme02 -= Time.deltaTime;

            if (intervalTIme02 < 0)
            {
                intervalTIme02 = 0;
                p3 = false;
                RandomSnowStorm(effectsTiles, 1);
                PlaySound();
            }
        }
        else if (p4)
        {
            intervalTIme03 -= Time.deltaTime;

            if (intervalTIme03 < 0)
            {
                intervalTIme03 = 0;
                p4 = false;
                // Batch four takes whatever the first four tiles left; 6 tiles give 2.
                RandomSnowStorm(effectsTiles, effectsTiles.Count - 4);
                PlaySound();
            }
        }
    }

    /// <summary>
    /// 重置参数
    /// </summary>
    public void ResetParameter()
    {
        hadDownIndex.Clear();
        intervalTIme01 = 0.5f;
        intervalTIme02 = 0.2f;
        intervalTIme03 = 0.4f;
        intervalTIme04 = 0.3f;

        p1 = true;
        p2 = true;
        p3 = true;
        p4 = true;
        int count = effectsTiles.Count;

        if (count <= 4)
        {
            p4 = false;
            intervalTIme03 = 0;
        }
        if (count <= 3)
        {
            p3 = false;
            intervalTIme02 = 0;
        }
        if (count <= 1)
        {
            p2 = false;
            intervalTIme01 = 0;
        }
    }

    public int RandomIndex()
    {
        int randomIndex = Random.Range(0, effectsTiles.Count);
        return randomIndex;
    }

    /// <summary>
    /// 创建冰暴音效
    /// </summary>
    /// <param name="arg"></param>
    void CreateSnowStormSound(object arg)
    {
        Vector3 effectTile = (Vector3)arg;
        //暂时没有雪暴音效
    }

    /// <summary>
    /// 播放音效
    /// </summary>
    void PlaySound()
    {
        // The timer's argument is the last tile, and its handler only unboxes it.
        ValnoZa.MOMTimer timer = new ValnoZa.MOMTimer(1f,effectsTiles[effectsTiles.Count-1]);
        timer.HandlersWithPara += CreateSnowStormSound;
        timer.Start();
    }


    
}
