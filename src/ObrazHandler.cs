using UnityEngine;

public class ObrazHandler : MonoBehaviour
{
    public GameObject[] elementi;

    void Awake()
    {
       
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void MakeInvisible()
    {
        foreach(GameObject element in elementi)
        {
            element.SetActive(false);
        }
    }

    public void MakeVisible(int position)
    {
        elementi[position].SetActive(true);
    }
}
