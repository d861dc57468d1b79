/*
 * Spawns obstacles, pickups and enemies at this object's position from two self-rescheduling
 * Invoke chains begun in Start; both stop for good once player is null. Spawn reads stage to
 * choose among four patterns: random obj elements, balls, obj[3] every 0.4 s, or obj[2] every
 * second. Update, skipped while paused, moves the spawner vertically, lowers spread and the
 * spawnMin/spawnMax delays, and changes stage on a timer whose rules switch after 142 seconds
 * counted by timer2.
 */
using UnityEngine;

public class SpawnScript4 : MonoBehaviour {
    public GameObject player, enemy, magnet, multiplier, point, ball;
    public GameObject[] obj;

    /// <summary>
    /// timer measures the current stage; timer2 accumulates unpaused time since start and only
    /// gates which stage rules apply.
    /// </summary>
    float stage, timer, timer2;
    float spread = 0.5f;

    //spawn values
    float spawnMin = 1.1f, spawnMax = 1.5f;
    /// <summary>
    /// zigzag sweeps between -2 and 1 by 0.01 per frame, about 300 frames each way; zigzagbool
    /// holds the direction, true meaning upward.
    /// </summary>
    float zigzag = -2;
    bool zigzagbool = true;

    void Start() {
        Invoke("Spawn", 0.1f);
        Invoke("EnemySpawn", 2.1f);
    }

    void EnemySpawn() {
        if (player != null) {
            Instantiate(enemy, transform.position, Quaternion.Euler(0, 0, -8));
            // 80% of the time the next enemy comes after 1.4–2.8 s; otherwise another follows 0.08
            // s later, giving a near pair.
            if (Random.Range(0f, 1f) > 0.2f) {
                Invoke("EnemySpawn", Random.Range(1.4f, 2.8f));
            } else {
                Invoke("EnemySpawn", 0.08f);
            }

        }
    }

    void Spawn() {
        //stage == 0 -> normal spawning //stage == 1 -> ball spawning //stage == 2 -> line spawning
        if (stage == 0 && player != null) {
                // Any obj element may appear here, and stages 2 and 3 index obj[3] and obj[2], so
                // obj needs at least four elements.
                Instantiate(obj[Random.Range(0, obj.GetLength(0))], transform.position, Quaternion.Euler(0, 0, Random.Range(-14, 14)));
            if (Random.Range(0f, 1f) > spread) {
                if (Random.Range(0f, 1f) > 0.01f) {
                    Instantiate(point, new Vector2(transform.position.x, transform.position.y + 1), Quaternion.identity);
                } else if (Random.Range(0f, 1f) > 0.5f) {
                    Instantiate(magnet, new Vector2(transform.position.x, transform.position.y + 1), Quaternion.identity);
                } else {
                    Instantiate(multiplier, new Vector2(transform.position.x, transform.position.y + 1), Quaternion.identity);
                }
            }
            Invoke("Spawn", Random.Range(spawnMin, spawnMax));
        }
        if (stage == 1 && player != null) {
            Instantiate(ball, new Vector2(transform.position.x - 1, transform.position.y), Quaternion.identity);
            if (Random.Range(0f, 1f) > 0.8f) {
                Instantiate(point, new Vector2(transform.position.x, transform.position.y + 1), Quaternion.identity);
            }
            Invoke("Spawn", Random.Range(Random.Range(spawnMin / 8, spawnMax / 8), Random.Range(Random.Range(spawnMin / 8, spawnMax / 8), Random.Range(spawnMin / 8, spawnMax / 2))));
        }
        if (stage == 2 && player != null) {
            // Height comes from zigzag, so copies 0.4 s apart follow its up-and-down sweep.
            Instantiate(obj[3], transform.position, Quaternion.Euler(0, 0, Random.Range(-14, 14)));
            if (Random.Range(0f, 1f) > spread) {
                Instantiate(point, new Vector2(transform.position.x, transform.position.y + 1), Quaternion.identity);
            }
            Invoke("Spawn", 0.4f);
        }
        if (stage == 3 && player != null) {
            Instantiate(obj[2], new Vector2(transform.position.x, transform.position.y - 2), Quaternion.Euler(0, 0, Random.Range(-88, -92)));
            if (Random.Range(0f, 1f) > spread) {
                if (Random.Range(0f, 1f) > 0.01f) {
                    Instantiate(point, new Vector2(transform.position.x, transform.position.y + 1), Quaternion.identity);
                } else if (Random.Range(0f, 1f) > 0.5f) {
                    Instantiate(magnet, new Vector2(transform.position.x, transform.position.y + 1), Quaternion.identity);
                } else {
                    Instantiate(multiplier, new Vector2(transform.position.x, transform.position.y + 1), Quaternion.identity);
                }
            }
            Invoke("Spawn", 1f);
        }
    }

    void Update() {
        if (Time.timeScale != 0) {
            //make spread lesser gradually
            if (spread > 0) {
                // At 0.0001 per frame, spread falls from 0.5 to 0 in 5000 frames.
                spread -= 0.0001f;
            } else {
                spread = 0;
            }


            //move up and down
            
            if (zigzag <= -2) {
                zigzagbool = true;
            }
            if (zigzag >= 1) {
                zigzagbool = false;
            }
            if (zigzagbool == true)
                zigzag += 0.01f;
            if (zigzagbool == false)
                zigzag -= 0.01f;
            

            //advance timers
            timer2 += Time.deltaTime;
            if (stage == 0) {
                // Stage 0 grows by a draw between 0.01 and half a frame's time rather than real
                // time; at 60 fps it lasts about 1000–1200 frames.
                timer += Random.Range(0.01f, Time.deltaTime / 2);
            } else {
                timer += Time.deltaTime;
            }

            //change stage
            if (timer >= 10 && timer2 < 142) {
                // For the first 142 seconds, stages alternate strictly between 0 and 1.
                if (stage == 0) {
                    stage = 1;
                } else {
                    stage = 0;
                }
                timer = 0;
            }
             else if (timer >= 10) {
                // After that, stage 0 makes four draws where later hits overwrite earlier ones: it
                // ends at 0 with about 78% odds (the last draw 20%, or no hit 58.3%), 1 at 8%, 2
                // at 7.2% and 3 at 6.5%.
                if (stage == 0) {
                    if (Random.Range(0f, 1f) > 0.9f) {
                        stage = 3;
                    }
                    if (Random.Range(0f, 1f) > 0.9f) {
                        stage = 2;
                    }
                    if (Random.Range(0f, 1f) > 0.9f) {
                        stage = 1;
                    }
                    if (Random.Range(0f, 1f) > 0.8f) {
                        stage = 0;
                    }
                } else {
                    stage = 0;
                }
                timer = 0;
            }

            // spawnMin reaches 1 after 250 frames ((1.1-1)/0.0004) and spawnMax reaches 1.2 after
            // 750 frames.
            if (spawnMin > 1f) {
                spawnMin -= 0.0004f;
            }
            if (spawnMax > 1.2f) {
                spawnMax -= 0.0004f;
            }

            //spawn position
            if (stage == 0 || stage == 4) {
                // Stages 0, 1 and 3 re-roll height each frame, each in its own band, while stage 2
                // follows zigzag.
                transform.position = new Vector2(transform.position.x, Random.Range(-1.9f, -0.1f));
            }
            if (stage == 1) {
                transform.position = new Vector2(transform.position.x, Random.Range(-1.8f, -0.6f));
            }
            if (stage == 2) {
                transform.position = new Vector2(transform.position.x, zigzag);
            }
            if (stage == 3) {
                transform.position = new Vector2(transform.position.x, Random.Range(-1.6f, -0.8f));
            }
        }
    }
}
