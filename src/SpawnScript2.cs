/*
 * Spawns obstacles, pickups and enemies at this object's position from two Invoke chains begun in
 * Start. Each chain queues its next call only while player is set, so both stop for good once it
 * is null. Update, skipped while paused, re-rolls the spawner's height, lowers spread and the
 * spawnMin/spawnMax delays, and moves stage on a timer; each Spawn reads stage to choose what to
 * create.
 */
using UnityEngine;

public class SpawnScript2 : MonoBehaviour {
    public GameObject player, enemy, magnet, multiplier, point, ball;
    public GameObject[] obj;

    float stage, timer;
    /// <summary>
    /// A pickup appears only when a draw beats spread, so its chance climbs from 50% as Update
    /// subtracts 0.00004 per frame, reaching certainty after 12,500 frames.
    /// </summary>
    float spread = 0.5f;
    /// <summary>
    /// Set after each stage-0 spawn: it chooses the coming delay and the obj element created by the
    /// next stage-0 call, so obj needs at least three elements.
    /// </summary>
    int type;

    //spawn values
    float spawnMin = 1.6f, spawnMax = 1.9f;

    void Start() {
        Invoke("Spawn", 0.1f);
        Invoke("EnemySpawn", 4.1f);
    }

    void EnemySpawn() {
        if (player != null) {
            Instantiate(enemy, transform.position, Quaternion.Euler(0, 0, -8));
            Invoke("EnemySpawn", Random.Range(Random.Range(2.8f, 3.4f), 8f));

        }
    }

    void Spawn() {
        if (stage == 0 && player != null) {
            Instantiate(obj[type], transform.position, Quaternion.Euler(0, 0, Random.Range(-6, 8)));
            if (Random.Range(0f, 1f) > spread) {
                // 90% point; otherwise a fresh draw gives magnet or multiplier, 5% each.
                if (Random.Range(0f, 1f) > 0.1f) {
                    Instantiate(point, new Vector2(transform.position.x, transform.position.y + 1), Quaternion.identity);
                } else if (Random.Range(0f, 1f) > 0.5f) {
                    Instantiate(magnet, new Vector2(transform.position.x, transform.position.y + 1), Quaternion.identity);
                } else {
                    Instantiate(multiplier, new Vector2(transform.position.x, transform.position.y + 1), Quaternion.identity);
                }
            }
            type = Random.Range(0, 3);
            // At the start, type 0 waits 2.24–2.66 s (1.6×1.4 to 1.9×1.4) and type 2 waits 1.6–1.9
            // s.
            if (type == 0)
                Invoke("Spawn", Random.Range(spawnMin * 1.4f, spawnMax * 1.4f));
            if (type == 1)
                Invoke("Spawn", Random.Range(spawnMin * 1.2f, spawnMax * 1.2f));
            if (type == 2)
                Invoke("Spawn", Random.Range(spawnMin, spawnMax));
            if (type == 3)
                Invoke("Spawn", Random.Range(spawnMin * 0.8f, spawnMax * 0.8f));
        }
        if (stage == 1 && player != null) {
            Instantiate(ball, new Vector2(transform.position.x - 1, transform.position.y), Quaternion.identity);
            if (Random.Range(0f, 1f) > 0.9f) {
                Instantiate(point, new Vector2(transform.position.x, transform.position.y + 1), Quaternion.identity);
            }
            // Nested ranges favour short gaps: about 0.2 s (1.6/8) at least, 0.95 s (1.9/2) at
            // most.
            Invoke("Spawn", Random.Range(Random.Range(spawnMin / 8, spawnMax / 8), Random.Range(Random.Range(spawnMin / 8, spawnMax / 8), Random.Range(spawnMin / 8, spawnMax / 2))));
        }
        if (stage == 2 && player != null) {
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
            Invoke("Spawn", Random.Range(spawnMin, spawnMax));
        }
    }

    void Update() {
        if (Time.timeScale != 0) {
            if (spread > 0) {
                spread -= 0.00004f;
            } else {
                spread = 0;
            }

            if (stage == 0) {
                // Stage 0 grows by a draw between 0.01 and half a frame's time, not real time, so
                // at 60 fps it lasts about 1000–1200 frames; stages 1 and 2 last 10 seconds.
                timer += Random.Range(0.01f, Time.deltaTime / 2);
            } else {
                timer += Time.deltaTime;
            }

            //change stage
            if (timer >= 10) {
                // Stage 0 moves to 1 or 2 at even odds; 1 and 2 go back to 0.
                if (stage == 0) {
                    if (Random.Range(0f, 1f) > 0.5f) {
                        stage = 1;
                    } else {
                        stage = 2;
                    }
                } else {
                    stage = 0;
                }
                timer = 0;
            }

            if (spawnMin > 1f) {
                // The floors are reached after 1500 frames for spawnMin (0.6/0.0004) and 1750
                // frames for spawnMax (0.7/0.0004).
                spawnMin -= 0.0004f;
            }
            if (spawnMax > 1.2f) {
                spawnMax -= 0.0004f;
            }

            if (stage == 0 || stage == 2) {
                transform.position = new Vector2(transform.position.x, Random.Range(-1.7f, -0.3f));
            } if (stage == 1) {
                transform.position = new Vector2(transform.position.x, Random.Range(-1.7f, -0.7f));
            }
        }
    }
}
