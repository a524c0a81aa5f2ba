/*
 * Drives the player in the letter-catching scene: horizontal axis input moves it each frame, and
 * arrow key presses switch the left and right walking animations. Each red-letter trigger costs a
 * life. At zero lives it freezes time and shows the play-again panel, whose button calls Restart
 * to reload the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class PavleMovementUlicaFenrotia : MonoBehaviour
{
    public int lives;
    public Text livesText;
    public Animator anim;
    public GameObject IgrajPonovno;
    public Button poskusiSeEnkrat;
    public float MovementSpeed = 6f;
    public RdeceCrkeFenrotia skriptaRdece;
    public ZeleneCrkeFenrotia skriptaZelene;
    public CrkeManagerHandlerFenrotia skriptaManager;
    public int steviloPoskusovUlica=1;

    public AudioSource Sound;
    public AudioSource SoundNapacna;
    void Start()
    {
        lives = 3;
        livesText.text = lives.ToString();
        Debug.Log(Screen.width);
        IgrajPonovno.SetActive(false);

        // Play sound
        Sound.Play();
    }

    void Update()
    {



        float horizontalInput = Input.GetAxis("Horizontal");
        // The axis value lies in -1..1 and is scaled by speed and frame time, so full right at 6
        // units per second over 0.02 s moves 0.12 units.
        transform.position += new Vector3(horizontalInput, 0f, 0f) * Time.deltaTime * MovementSpeed;

        // Releasing either arrow clears both walk flags. A key press in the same frame sets one
        // flag again, because those checks run after this one.
        if (Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.LeftArrow))
        {
            anim.SetBool("IsHojaLevo", false);
            anim.SetBool("IsHojaDesno", false);
        }
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            anim.SetBool("IsHojaDesno", false);
            anim.SetBool("IsHojaLevo", true);
        }
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            anim.SetBool("IsHojaLevo", false);
            anim.SetBool("IsHojaDesno", true);
        }

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("RdecaCrka"))
        {
          Debug.Log("eno zivljenje manj");
            lives -= 1;
            livesText.text = lives.ToString();
            SoundNapacna.Play();
            if (lives == 0)
            {
                // With timeScale at 0, deltaTime is 0, so the player and the falling letters stop
                // until Restart sets it back to 1.
                Time.timeScale = 0f;
                IgrajPonovno.SetActive(true);
            }
        }

    }
    // na gumbu igraj ponovno smo zrihtali ker sem to funkcijo poklicala protagonistu
    public void Restart()
    {
        SceneManager.LoadScene("PobiranjeCrkFenrotia");

        Time.timeScale = 1f;
        Start();
    }
  
}
