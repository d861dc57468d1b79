/*
 * Spawns obstacles, pickups and enemies at this object's position through two self-rescheduling
 * Invoke chains started in Start. Each chain stops for good once player is null, since no further
 * call is queued. Update, when not paused, re-rolls the spawner's height, lowers spread and the
 * spawnMin/spawnMax delays, and switches stage, which picks what the next Spawn creates.
 */
using UnityEngine;

public class SpawnScript : MonoBehaviour {
    public GameObject player, enemy, magnet, multiplier, point, ball;
    public GameObject[] obj;

    float stage, timer;
    /// <summary>
    /// A pickup appears only when a draw beats spread, so its chance starts at 50% and grows toward
    /// certainty as Update lowers spread by 0.00002 per frame.
    /// </summary>
    float spread = 0.5f;
    /// <summary>
    /// Picked after each stage-0 spawn; it sets the coming delay and which obj element the next
    /// stage-0 call creates.
    /// </summary>
    int type;

    //spawn values
    float spawnMin = 1.8f, spawnMax = 2.1f;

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
            Instantiate(obj[type], transform.position, Quaternion.Euler(0, 0, Random.Range(-4, 6)));
            if (Random.Range(0f, 1f) > spread) {
                // 90% point; otherwise a fresh draw gives magnet or multiplier at 5% each, one
                // unit above.
                if (Random.Range(0f, 1f) > 0.1f) {
                    Instantiate(point, new Vector2(transform.position.x, transform.position.y + 1), Quaternion.identity);
                } else if (Random.Range(0f, 1f) > 0.5f) {
                    Instantiate(magnet, new Vector2(transform.position.x, transform.position.y + 1), Quaternion.identity);
                } else {
                    Instantiate(multiplier, new Vector2(transform.position.x, transform.position.y + 1), Quaternion.identity);
                }
            }
            type = Random.Range(0, 3);
            // A larger type means a shorter wait; at the start type 0 waits 2.52–2.94 s (1.8×1.4
            // to 2.1×1.4).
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
            // Nested ranges skew the delay short, from about 0.225 s (1.8/8) up to about 1.05 s
            // (2.1/2).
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
                spread -= 0.00002f;
            } else {
                spread = 0;
            }

            if (stage == 0) {
                // Stage 0 advances by a draw between 0.01 and half a frame's time rather than real
                // time, about 1000–1200 frames at 60 fps; other stages last 10 seconds.
                timer += Random.Range(0.01f, Time.deltaTime / 2);
            } else {
                timer += Time.deltaTime;
            }

            //change stage
            if (timer >= 10) {
                // From stage 0 the next stage is 1 or 2 with equal odds; other stages return to 0.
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
                // At 0.0004 per frame, spawnMin reaches 1 after 2000 frames and spawnMax reaches
                // 1.2 after 2250.
                spawnMin -= 0.0004f;
            }
            if (spawnMax > 1.2f) {
                spawnMax -= 0.0004f;
            }

            if (stage == 0 || stage == 2) {
                // Height is re-rolled each frame, so a spawn uses whatever height the last Update
                // picked.
                transform.position = new Vector2(transform.position.x, Random.Range(-1.6f, -0.4f));
            } if (stage == 1) {
                transform.position = new Vector2(transform.position.x, Random.Range(-1.6f, -0.8f));
            }
        }
    }
}
