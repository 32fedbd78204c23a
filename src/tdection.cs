/*
 * Chains three bottles into fixed slots as each one's collider enters this trigger. A hit removes
 * Drag from that bottle and snaps it into place with a 0.1 s iTween move. It then adds Drag to the
 * next bottle, so the bottles receive Drag one after another. The third hit plays the fairy-dust
 * effect and the end sound, and moves the object named next.
 */
using UnityEngine;

public class tdection : MonoBehaviour
{
    // Start is called before the first frame update


    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider col)
   {
     
     if(col.transform.name=="bottel"){
        // Only the first bottle's hit hides second-page (1).
        GameObject.Find("second-page (1)").GetComponent<SpriteRenderer>().enabled=false;
        Destroy(GameObject.Find("bottel").GetComponent<Drag>());
        iTween.MoveTo(GameObject.Find("bottel"),new Vector3(3.71f,-2.16f,0f),0.1f);
        GameObject.Find("bottel (1)").AddComponent<Drag>(); }


        if(col.transform.name=="bottel (1)"){
        Destroy(GameObject.Find("bottel (1)").GetComponent<Drag>());
        iTween.MoveTo(GameObject.Find("bottel (1)"),new Vector3(3.16f,-2.16f,0f),0.1f);
        GameObject.Find("bottel (2)").AddComponent<Drag>(); }


        if(col.transform.name=="bottel (2)"){
        Destroy(GameObject.Find("bottel (2)").GetComponent<Drag>());
        iTween.MoveTo(GameObject.Find("bottel (2)"),new Vector3(2.64f,-2.16f,0f),0.1f);
        GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Scene_end_sound (1)").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("next"),new Vector3(3.39f,0.6558259f,0f),0.1f);}


   }
}
