using UnityEngine;

/// <summary>
/// Once the dialogue index reaches 5, walks right to x = 14.3. The check uses &gt;=, so walking
/// continues for higher indexes too.
/// </summary>
public class SerifHodiNazivKonec : MonoBehaviour
{
    public Rigidbody2D rb2d;
    private float moveX;
    private float speed;
    public Animator anim;
    public PogovorKonecNaziviHandler konec;
    // Start is called before the first frame update
    void Start()
    {
        speed = 3;
    }

    // Update is called once per frame
    void Update()
    {
        if (konec.index >= 5)
        {
            if (transform.position.x < 14.3f)
            {
                anim.SetBool("isSerifHojaDesnoNaziv", true);
                transform.Translate(Vector2.right * speed * Time.deltaTime);
            }
            else
            {
                anim.SetBool("isSerifHojaDesnoNaziv", false);
            }
        }
    }
}
