using UnityEngine;

public class t7 : MonoBehaviour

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
    /// Any collider, whatever its kind, slides this piece down over 0.1s; exit moves it back to y
    /// 1.7.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        iTween.MoveTo(this.gameObject, new Vector3(3.87f, -2.0f, 0), 0.1f);

    }
    void OnTriggerStay(Collider col)
    {

    }
    void OnTriggerExit(Collider col)
    {
        iTween.MoveTo(this.gameObject, new Vector3(3.6f, 1.7f, 0), 0.1f);
    }
}
