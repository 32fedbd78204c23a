using UnityEngine;

public class t2 : MonoBehaviour

{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Any collider slides this piece down over 0.1s; exit moves it back up to y 1.7.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        iTween.MoveTo(this.gameObject, new Vector3(3.62f, -1.93f, 0), 0.1f);

    }
    void OnTriggerStay(Collider col)
    {

    }
    void OnTriggerExit(Collider col)
    {
        iTween.MoveTo(this.gameObject, new Vector3(4.1f, 1.7f, 0), 0.1f);
    }
}
