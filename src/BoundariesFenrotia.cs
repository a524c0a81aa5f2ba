/*
 * Keeps this sprite inside the camera view. Start turns the screen's top-right corner into world
 * space and reads the sprite's half-size, and LateUpdate clamps the position between the negated
 * corner and the corner, each inset by that half-size.
 */
using UnityEngine;

public class BoundariesFenrotia : MonoBehaviour
{
    public Camera MainCamera;
    private Vector2 screenBounds;
    private float objectWidth;
    private float objectHeight;


    void Start()
    {
        screenBounds = MainCamera.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, MainCamera.transform.position.z));

        objectWidth = transform.GetComponent<SpriteRenderer>().bounds.extents.x; //extents = size of width / 2
        objectHeight = transform.GetComponent<SpriteRenderer>().bounds.extents.y; //extents = size of height / 2

        
    }

    void LateUpdate()
    {
        Vector3 viewPos = transform.position;
        // Example: with screenBounds.x 8 and a half-width of 0.5, x is held between -7.5 and 7.5.
        viewPos.x = Mathf.Clamp(viewPos.x, screenBounds.x * -1 + objectWidth, screenBounds.x - objectWidth);
        viewPos.y = Mathf.Clamp(viewPos.y, screenBounds.y * -1 + objectHeight, screenBounds.y - objectHeight);
        transform.position = viewPos;
    }
}
