/*
 * Spawns copies of obstacle at a random offset around this object every timeBetweenSpawn seconds,
 * stopping after 100. It shows gameOverPanel once the policist score plus stevilounicenih.uniceni
 * equals 100.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
public class SpawnObstacles : MonoBehaviour
{
    public GameObject obstacle;
    public float maxX;
    public float minX;
    public float maxY;
    public float minY;
    public float timeBetweenSpawn;
    private float spawnTime;
    public int stevilozlatnikov;
    public GameObject gameOverPanel;
    public bool end_game;
    public policist rezultat;
    public Border stevilounicenih;
    public GameObject gameStartPanel;


    void Start()
    {
        // Spawning runs only while end_game is false, so an active start panel holds it back until
        // end_game is cleared.
        end_game = true;
        if (!gameStartPanel.active)
        { 
            end_game = false; 
        }
        
    }
    // Update is called once per frame
    void Update()
    {
        if (end_game == false)
        {
            if (Time.time > spawnTime)
            {
                Spawn();
                // spawnTime starts at 0, so the first spawn happens on the first running frame.
                spawnTime = Time.time + timeBetweenSpawn;
            }
        }
        
        
       
        
    }
    
    void Spawn()
    {
        float randomX = UnityEngine.Random.Range(minX, maxX);
        float randomY = UnityEngine.Random.Range(minY, maxY);

        

        if (stevilozlatnikov < 100)
        {
            Instantiate(obstacle, transform.position + new Vector3(randomX, randomY, 0), transform.rotation);
            stevilozlatnikov += 1;
        }


        // This is checked only inside Spawn, at most once per interval; for example, score 70 plus
        // uniceni 30 ends the game.
        if (rezultat.score + stevilounicenih.uniceni == 100 ) 
        {
            
            end_game = true;
            gameOverPanel.SetActive(true);
            

        }

    }
}
