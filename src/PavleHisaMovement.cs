using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/*
 * Script in charge of the movement of the player character on the PavleHiša level
 * Contains the update function required for react to inputs
*/
public class PavleHisaMovement : MonoBehaviour
{
    // Variables connected to movement speed, starting position and target to which we are moving
    private float speed = 10f;
    private Vector3 startPos;
    private Vector2 target;

    // Variables used for storing attempts and which directions are currently unallowed (due scene complexity)
    [SerializeField] private int stevilo_poskusov;
    public GameObject oblacek;
    public GameObject oblacek2;
    private bool allow_movement;
    private List<int> pravo_zaporedje;
    [SerializeField] private List<int> zaporedje_igralec;
    [SerializeField] private bool[] allowed;
    [SerializeField] private bool[] isTouching;
    private bool touchHouse;
    private bool canMove;

    private bool isCoroutineStarted;

    //Sounds 
    public AudioSource Sound;
    public AudioSource SoundNarobe;

    /*
     * START method which saves the starting position of the player
     * Sets allowed variables to everything is allowed at start
     * Gets the "right sequence" of movements and finds the cloud objects by their tags
    */
    void Start()
    {
        startPos = transform.position;
        allowed = new bool[] { true, true, true, true };
        isTouching = new bool[] { false, false, false, false };
        pravo_zaporedje  = new List<int>(){ 4, 4, 4, 4, 1, 1, 1, 4, 4, 4, 4, 4, 4, 2, 2, 2, 2, 2, 2, 2, 3, 3, 2, 2, 2, 2, 2, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 1, 1, 1, 1, 1, 4, 4, 4, 4, 4, 2, 2, 3, 3 };
        zaporedje_igralec = new List<int>();
        target = new Vector2(transform.position.x, transform.position.y);
        stevilo_poskusov = 1;
        oblacek = GameObject.FindWithTag("oblak");
        oblacek2 = GameObject.FindWithTag("oblakNavodilo");
        oblacek.SetActive(false);
        oblacek2.SetActive(false);
        touchHouse = false;
        canMove = true;

        // Play sound
        Sound.Play();
    }

    /*
     * Each frame asks if player pressed any arrow key then it calls the function setTarget 
     * Function setTarget changes the target of our movement function
     * If target and current position are not the same it does the movement
    */
    void Update()
    {
        // checking if we are allowed to move
        if (canMove == true)
        {
            // When UP arrow is pressed add 1 in the list and call the setTarget with the string up if the direction UP is allowed
            if (Input.GetKeyUp(KeyCode.UpArrow) && allowed[0])
            {
                setTarget("up");
            }
            // When DOWN arrow is pressed add 2 in the list and call the setTarget with the string down if the direction DOWN is allowed
            if (Input.GetKeyUp(KeyCode.DownArrow) && allowed[1])
            {
                setTarget("down");
            }
            // When LEFT arrow is pressed add 3 in the list and call the setTarget with the string left if the direction LEFT is allowed
            if (Input.GetKeyUp(KeyCode.LeftArrow) && allowed[2])
            {
                setTarget("left");
            }
            // When RIGHT arrow is pressed add 4 in the list and call the setTarget with the string right if the direction RIGHT is allowed
            if (Input.GetKeyUp(KeyCode.RightArrow) && allowed[3])
            {
                setTarget("right");
            }
            // Main movement function depending on the setTarget variable 
            if (new Vector2(transform.position.x, transform.position.y) != target)
            {
                float step = speed * Time.deltaTime; // speed converted for processor speed
                transform.position = Vector2.MoveTowards(transform.position, target, step); // function handles smooth transition between two positions
            }
            // Each time we press space we check if we got to the end 
            if (Input.GetKeyUp(KeyCode.Space))
            {
                if (touchHouse == true)
                {
                    if (Enumerable.SequenceEqual(zaporedje_igralec, pravo_zaporedje))
                    {
                        Scene18();
                    }
                    else
                    {
                        Debug.Log("prava hisa ampak ni pravo zaporedje");
                        oblacek2.SetActive(true);
                        SoundNarobe.Play();
                        canMove = false;
                        Debug.Log("Poskusi se enkrat");
                        StartCoroutine("pavza", 4);
                    }
                }
                else
                {
                    // If space is pressed and player is not on the prefab we notify him that he needs to try again
                    if (isTouching[0] == false && isTouching[1] == false && isTouching[2] == false && isTouching[3] == false)
                    {
                        oblacek.SetActive(true);
                        SoundNarobe.Play();
                        canMove = false;
                        Debug.Log("Poskusi se enkrat");
                        StartCoroutine("pavza", 4);
                    }
                }

            }

        }

    }


    /*
     * Function to restart the level
    */
    void restartlevel()
    {
        SceneManager.LoadScene("IskanjePraveHiseFenrotia");
    }

    /*
     * Function that wait input duration 
     * After if the player is not allowed to move he gets reseted also
     * the variant if the house is the right one but it still not the right sequence
     * player is getting reseted
    */
    IEnumerator pavza(float duration)
    {
        Debug.Log("zagnala se je reset");
        yield return new WaitForSeconds(duration);
        Debug.Log("po yieldu");
        PlayerPrefs.SetInt("PoskusiFenrotiaScenaHisa",PlayerPrefs.GetInt("PoskusiFenrotiaScenaHisa")+1);
        restartlevel();
    }
    /*
     * Using the variables set variables passed in parameters
     * Used for allowing direction of movement 
    */

    public void setAllowTable(string name, bool value)
    {
        switch (name)
        {
            case "up":
                allowed[0] = value;
                break;
            case "down":
                allowed[1] = value;
                break;
            case "left":
                allowed[2] = value;
                break;
            case "right":
                allowed[3] = value;
                break;
        }
    }
    /*
     * Used to set whether the player is touching the house
    */
    public void isTouchingHouse(bool value)
    {
        touchHouse = value;
    }
    /*
     * Function used to set the target based of input and sets the client side of the list
    */
    void setTarget(string direction)
    {
        if (direction == "up")
        {
            target = new Vector2(target.x, target.y + 0.716f);
            zaporedje_igralec.Add(1);
        }
        if (direction == "down")
        {
            target = new Vector2(target.x, target.y - 0.716f);
            zaporedje_igralec.Add(2);
        }
        if (direction == "left")
        {
            target = new Vector2(target.x - 0.716f, target.y);
            zaporedje_igralec.Add(3);
        }
        if (direction == "right")
        {
            target = new Vector2(target.x + 0.716f, target.y);
            zaporedje_igralec.Add(4);
        }
    }
	// Function to transition to the next scene after completing level
	public void Scene18()
	{
		PlayerPrefs.SetInt("PoskusiFenrotiaScenaHisa",PlayerPrefs.GetInt("PoskusiFenrotiaScenaHisa"));
		SceneManager.LoadScene("PogovorPredHisoFenrotia");

	}
}
