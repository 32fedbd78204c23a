/*
 * Drives a dig sequence on this object with iTween, in steps keyed on its x matching a tween's end
 * value exactly. Each move call at a stop plunges the object tilted 30 degrees and turns off its
 * tk2dButton. Update then sees the plunge end, flings a mudstone, shows mud, and lifts the object
 * to the next stop tilted -30 degrees. The x path is 2.8, 1.3, 2.0, 2.2, 2.3, 1.9, 2.1, -0.9,
 * -1.1, -1.3, -2.2, -2.7, -1.7, -2.1, after which rambaaaa is hidden.
 */
using UnityEngine;
using System.Collections;
public class kkscene1animation : MonoBehaviour {
    private Animator myanimation;
	bool make=true;
	private Transform transform1;
	public GameObject hand,hand1;
   public GameObject rambaaaa, mud,mud1,mud2,mud3,mud4,untitled1;
    public GameObject mudstones,mudstone1, mudstone2, mudstone3, mudstone4,mudstone5, mudstone6, mudstone7, mudstone8, mudstone9, mudstone10, mudstone11;
	/// <summary>
	/// One-shot flags for the lift stops 2.0, 2.3, -1.3, -2.7 and -2.1. Each is cleared on first
	/// arrival, so the straightening rotation starts only once per stop.
	/// </summary>
	bool ramb1=true;bool ramb2=true;bool ramb3=true;bool ramb4=true;bool ramb5=true;
	bool one=true;
	// Use this for initialization
	void Start () {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);
          myanimation = GetComponent<Animator> ();
        // Slides to the first stop, x 2.8, in two seconds. The hand hint in Update appears only at
        // that x.
        iTween.MoveTo(this.gameObject, new Vector3(2.8f, -0.4f, 0), 2.0f);
       
    }
	// Update is called once per frame
	void Update () {
		// Started on every frame, but it acts only while x is exactly 2.1.
		StartCoroutine ("rambarotationandmovetonewposition");
        // Plunge end of the first dig, where move sends x 2.8 to 1.3. Flings mudstone3 to (1.7,
        // -1.1), shows mudstones a second later and shows mud. Then lifts to x 2.0 and re-enables
        // the button. The five blocks below repeat this pattern with other objects and stops.
        if (this.gameObject.transform.position.x == 1.3f)
        { mudstone3.SetActive(true); iTween.MoveTo(mudstone3, new Vector3(1.7f, -1.1f, 0), 1.0f);
            StartCoroutine("mudstonesactive"); mud.SetActive(true);
			iTween.MoveTo(this.gameObject, new Vector3(2.0f, -0.8f, 0), 1.0f); iTween.RotateTo(this.gameObject, new Vector3(0.0f, 0.0f, -30), 0.2f); GetComponent<tk2dButton>().enabled = true;
        }
        if (this.gameObject.transform.position.x == 2.2f)
        { mudstone4.SetActive(true);  iTween.MoveTo(mudstone4, new Vector3(1.8f, -1.1f, 0), 1.0f); mud1.SetActive(true); StartCoroutine("mudstonesactive1"); iTween.MoveTo(this.gameObject, new Vector3(2.3f, -0.8f, 0), 1.0f); iTween.RotateTo(this.gameObject, new Vector3(0.0f, 0.0f, -30), 0.2f); GetComponent<tk2dButton>().enabled = true; }
        if (this.gameObject.transform.position.x == 1.9f)
        { mudstone5.SetActive(true); iTween.MoveTo(mudstone5, new Vector3(1.7f, -0.8f, 0), 1.0f); StartCoroutine("mudstonesactive2");mud2.SetActive(true);
           iTween.MoveTo(this.gameObject, new Vector3(2.1f, -0.5f, 0), 1.0f); iTween.RotateTo(this.gameObject, new Vector3(0.0f, 0.0f, -30), 0.2f); GetComponent<tk2dButton>().enabled = true;
        }
        if (this.gameObject.transform.position.x == -1.1f)
        { mudstone6.SetActive(true); iTween.MoveTo(mudstone6, new Vector3(-1.6f, -1f, 0), 1.0f); StartCoroutine("mudstonesactive3"); mud3.SetActive(true);
            iTween.MoveTo(this.gameObject, new Vector3(-1.3f, -0.6f, 0), 1.0f); iTween.RotateTo(this.gameObject, new Vector3(0.0f, 0.0f, -30), 0.2f); GetComponent<tk2dButton>().enabled = true;
        }
        if (this.gameObject.transform.position.x == -2.2f)
        { mudstone9.SetActive(true); iTween.MoveTo(mudstone9, new Vector3(-3.1f, -1.2f, 0), 1.0f); StartCoroutine("mudstonesactive4"); mud4.SetActive(true);
            iTween.MoveTo(this.gameObject, new Vector3(-2.7f, -1f, 0), 1.0f); iTween.RotateTo(this.gameObject, new Vector3(0.0f, 0.0f, -30), 0.2f); GetComponent<tk2dButton>().enabled = true;
        }
        if (this.gameObject.transform.position.x == -1.7f)
        {
            mudstone10.SetActive(true); iTween.MoveTo(mudstone10, new Vector3(-2.5f, -0.8f, 0), 1.0f); StartCoroutine("mudstonesactive5"); untitled1.SetActive(true);
            iTween.MoveTo(this.gameObject, new Vector3(-2.1f, -0.6f, 0), 1.0f); iTween.RotateTo(this.gameObject, new Vector3(0.0f, 0.0f, -30), 0.2f); GetComponent<tk2dButton>().enabled = true;
        }
        // Each flung mudstone is hidden once its x equals its tween's end, so it shows only in
        // flight.
        if (mudstone3.transform.position.x == 1.7f)
        {
            mudstone3.SetActive(false);
        }
        if(mudstone4.transform.position.x == 1.8f)
        {
            mudstone4.SetActive(false);
        }
        if (mudstone5.transform.position.x == 1.7f)
        {
            mudstone5.SetActive(false);
        }
        if (mudstone6.transform.position.x == -1.6f)
        {
            mudstone6.SetActive(false);
        }
        if (mudstone9.transform.position.x == -3.1f)
        {
            mudstone9.SetActive(false);
        }
        if (mudstone10.transform.position.x == -2.5f)
        {
            mudstone10.SetActive(false);
        }
        // The flag keeps the 0.35-second rotation from restarting on each frame spent at x 2.0.
        if (this.gameObject.transform.position.x == 2.0f&&ramb1==true)
		{  ramb1=false; 
            iTween.RotateTo(this.gameObject, new Vector3(0.0f, 0.0f, 0), 0.35f);
        }
        if (this.gameObject.transform.position.x == 2.3f && ramb2 == true)
        { ramb2 = false; iTween.RotateTo(this.gameObject, new Vector3(0.0f, 0.0f, 0), 0.35f);
        }
        if (this.gameObject.transform.position.x == -1.3f && ramb3 == true)
        { ramb3 = false; iTween.RotateTo(this.gameObject, new Vector3(0.0f, 0.0f, 0), 0.35f);
        }
        if (this.gameObject.transform.position.x == -2.7f && ramb4 == true)
        { ramb4 = false; iTween.RotateTo(this.gameObject, new Vector3(0.0f, 0.0f, 0), 0.35f);
        }
        if (this.gameObject.transform.position.x == -2.1f && ramb5 == true)
        { ramb5 = false; iTween.RotateTo(this.gameObject, new Vector3(0.0f, 0.0f, 0), 0.35f);
            
        }
        // After ramb5 is cleared, each frame at x -2.1 starts rambadeactive, so rambaaaa is hidden
        // about a second after arrival.
        if (this.gameObject.transform.position.x == -2.1f && ramb5 == false)
        { StartCoroutine("rambadeactive"); 
        }

        // Hand hints show only at 2.8 and -0.9, the two stops where a dig area begins. They are
        // hidden everywhere else, including in motion.
        if (this.gameObject.transform.position.x == 2.8f)
        {
            hand.SetActive(true);
        }
            else
            {
                hand.SetActive(false);
            }
            if (this.gameObject.transform.position.x == -0.9f)
            {
            hand1.SetActive(true);
            }
            else
            {
           hand1.SetActive(false);
            }
   
	}
	/// <summary>
	/// Advances one dig step from the current stop. For example, x 2.0 is sent to (2.2, -1.68),
	/// where Update takes over. At any unlisted x, only the click sound and particles play.
	/// </summary>
	public void move()
    {
		GameObject.Find("click_sound (1)").GetComponent<AudioSource>().Play();
		GameObject.Find("Gud (1)").GetComponent<ParticleSystem>().Play();
        if (this.gameObject.transform.position.x == 2.8f)
        {
            GameObject.Find("digging (1)").GetComponent<AudioSource>().Play(); 
            // The button stays off until Update sees the plunge end and re-enables it.
            iTween.MoveTo(this.gameObject, new Vector3(1.3f, -1.68f, 0), 1.0f); iTween.RotateTo(this.gameObject, new Vector3(0.0f, 0.0f, 30), 0.2f); GetComponent<tk2dButton>().enabled = false;
        }
        if (this.gameObject.transform.position.x == 2.0f)
        {
            GameObject.Find("digging (1)").GetComponent<AudioSource>().Play();
           iTween.MoveTo(this.gameObject, new Vector3(2.2f, -1.68f, 0), 1.0f); iTween.RotateTo(this.gameObject, new Vector3(0.0f, 0.0f, 30), 0.2f); GetComponent<tk2dButton>().enabled = false;
        }
        if (this.gameObject.transform.position.x == 2.3f)
        {
            GameObject.Find("digging (1)").GetComponent<AudioSource>().Play();
           iTween.MoveTo(this.gameObject, new Vector3(1.9f, -1.68f, 0), 1.0f); iTween.RotateTo(this.gameObject, new Vector3(0.0f, 0.0f, 30), 0.2f); GetComponent<tk2dButton>().enabled = false;
        }
        if (this.gameObject.transform.position.x == -0.9f)
        {
            GameObject.Find("digging (1)").GetComponent<AudioSource>().Play();
            iTween.MoveTo(this.gameObject, new Vector3(-1.1f, -1.5f, 0), 1.0f); iTween.RotateTo(this.gameObject, new Vector3(0.0f, 0.0f, 30), 0.2f); GetComponent<tk2dButton>().enabled = false;
        }
        if (this.gameObject.transform.position.x == -1.3f)
        {
            GameObject.Find("digging (1)").GetComponent<AudioSource>().Play();
            iTween.MoveTo(this.gameObject, new Vector3(-2.2f, -1.5f, 0), 1.0f); iTween.RotateTo(this.gameObject, new Vector3(0.0f, 0.0f, 30), 0.2f); GetComponent<tk2dButton>().enabled = false;
        }
     
        if (this.gameObject.transform.position.x == -2.7f)
        {
            GameObject.Find("digging (1)").GetComponent<AudioSource>().Play();
            iTween.MoveTo(this.gameObject, new Vector3(-1.7f, -1.5f, 0), 1.0f); iTween.RotateTo(this.gameObject, new Vector3(0.0f, 0.0f, 30), 0.2f); GetComponent<tk2dButton>().enabled = false;
        }

    }
    public void moveup()
    {
    }
    /// <summary>
    /// Each of these six coroutines waits one second and then shows one object. The objects are
    /// mudstones, mudstone1, 2, 7, 8 and 11, for the stops 1.3, 2.2, 1.9, -1.1, -2.2 and -1.7 in
    /// turn.
    /// </summary>
    IEnumerator mudstonesactive()
    {
        yield return new WaitForSeconds(1f);
        mudstones.SetActive(true);

    }
    IEnumerator mudstonesactive1()
    {
        yield return new WaitForSeconds(1f);
        mudstone1.SetActive(true);

    }
    IEnumerator mudstonesactive2()
    {
        yield return new WaitForSeconds(1f);
        mudstone2.SetActive(true);

    }
    IEnumerator mudstonesactive3()
    {
        yield return new WaitForSeconds(1f);
        mudstone7.SetActive(true);

    }
    IEnumerator mudstonesactive4()
    {
        yield return new WaitForSeconds(1f);
        mudstone8.SetActive(true);

    }
    IEnumerator mudstonesactive5()
    {
        yield return new WaitForSeconds(1f);
        mudstone11.SetActive(true);

    }
	/// <summary>
	/// Turns to the second area. At x 2.1 it straightens the object, waits a second and, if x is
	/// still 2.1, moves the object to (-0.9, -0.01).
	/// </summary>
	IEnumerator rambarotationandmovetonewposition()
	{
		
		if (this.gameObject.transform.position.x == 2.1f)
		{  iTween.RotateTo(this.gameObject, new Vector3(0.0f, 0.0f, 0), 0.35f);
			
			yield return new WaitForSeconds(1f);
			if (this.gameObject.transform.position.x == 2.1f)
			{
				
				iTween.MoveTo(this.gameObject, new Vector3(-0.9f, -0.01f, 0), 1.0f);
				
			}
		}
	}
    /// <summary>
    /// Waits one second, then deactivates the object assigned to rambaaaa.
    /// </summary>
    IEnumerator rambadeactive()
    {
        yield return new WaitForSeconds(1f);
        rambaaaa.SetActive(false);
    }
    
}
