/*
 * Scrolls the background texture sideways by backgroundSpeed UV units per second whenever
 * SpawnObstacles' end_game flag is false.
 */
using UnityEngine;

public class LoopingBackground : MonoBehaviour {

	public float backgroundSpeed;
	public Renderer backgroundRenderer;

	public SpawnObstacles skripta;

	// Update is called once per frame
	void Update ()
    {
            if(!skripta.end_game){
		backgroundRenderer.material.mainTextureOffset += new Vector2 (backgroundSpeed * Time.deltaTime, 0f);
            }
	
	}

}
