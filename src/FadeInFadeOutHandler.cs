/*
 * Fades the attached sprite from opaque to transparent over one second as soon as the object
 * starts.
 */
using UnityEngine;
using System.Collections;

public class FadeInFadeOutHandler : MonoBehaviour
{
    public SpriteRenderer spriteToFade;

    // Use this for initialization
    void Start()
    {
        spriteToFade = GetComponent<SpriteRenderer>();

        StartCoroutine(fadeOut(spriteToFade, 1));

    }

    // Update is called once per frame
    void Update()
    {
	
    }

   

    /// <summary>
    /// Each frame adds deltaTime to counter and lerps alpha from 1 to 0 by counter/duration,
    /// keeping the RGB read once from the material. On the last pass counter is at or past
    /// duration, and Lerp clamps there, so alpha ends at exactly 0.
    /// </summary>
    IEnumerator fadeOut(SpriteRenderer MyRenderer, float duration)
    {
        float counter = 0;
        Color spriteColor = MyRenderer.material.color;

        //Set Alpha
        while (counter < duration)
        {
            counter += Time.deltaTime;
            float alpha = Mathf.Lerp(1, 0, counter / duration);
            MyRenderer.color = new Color(spriteColor.r, spriteColor.g, spriteColor.b, alpha);
            yield return null;
        }
    }


    

}
