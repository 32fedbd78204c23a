/*
 * Handles three draggable tomatoes dropped onto this trigger. Every entry raises count, whatever
 * the collider's name. An entry by tomatoe, tomatoe (1) or tomatoe (2) removes that tomato's Drag,
 * snaps it to (0.113, -2.322, 0) and enables the shower button. Only the first tomato also hides
 * second-page (1).
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class triggerdetectionoftomatoes : MonoBehaviour
{
    // Start is called before the first frame update

    public int count=0;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider col)
    {
        // Count rises before the name checks, so entries by colliders with other names are counted
        // too. Nothing here resets it.
        count=count+1;
        if(col.transform.name=="tomatoe")
        {
           
                // Only the tomato named tomatoe swaps the pages: second-page (1) is hidden and
                // second-page is shown. The other two only set second-page to shown.
                GameObject.Find("second-page (1)").GetComponent<SpriteRenderer>().enabled=false;
                 
   
                GameObject.Find("second-page").GetComponent<SpriteRenderer>().enabled=true;
                // Drag is removed before the snap, so the tomato can no longer be dragged away
                // from the drop point. All three tomatoes snap to the same point.
                Destroy(GameObject.Find("tomatoe").GetComponent<Drag>());
                GameObject.Find("tomatoe").transform.position=new Vector3(0.113f,-2.322f,0f);
                // The shower button is enabled on every tomato's arrival, not only the first.
                GameObject.Find("buttonforshower").GetComponent<tk2dButton>().enabled=true;
                Debug.Log("tom1");
                  
           
        }
        if(col.transform.name=="tomatoe (1)")
        {
           
                GameObject.Find("second-page").GetComponent<SpriteRenderer>().enabled=true;
                 
   
               
                Destroy(GameObject.Find("tomatoe (1)").GetComponent<Drag>());
                GameObject.Find("tomatoe (1)").transform.position=new Vector3(0.113f,-2.322f,0f);
                GameObject.Find("buttonforshower").GetComponent<tk2dButton>().enabled=true;
                    Debug.Log("tom2");
           
        }
        if(col.transform.name=="tomatoe (2)")
        {
           
                GameObject.Find("second-page").GetComponent<SpriteRenderer>().enabled=true;
                 
   
              
                Destroy(GameObject.Find("tomatoe (2)").GetComponent<Drag>());
                GameObject.Find("tomatoe (2)").transform.position=new Vector3(0.113f,-2.322f,0f);
                GameObject.Find("buttonforshower").GetComponent<tk2dButton>().enabled=true;
                    Debug.Log("tom3");
             
                

           
        }
       
    }
    IEnumerator ontriggerenter_P(){
        
       
        

        if(count==1){

            
        yield return new WaitForSeconds(2f);
        GameObject.Find("buttonforshower").GetComponent<tk2dButton>().enabled=true;
        yield return new WaitForSeconds(1f);
        }
        if(count==2){

            
        Destroy(GameObject.Find("tomatoe (1)").GetComponent<Drag>());
        GameObject.Find("tomatoe (1)").transform.position=new Vector3(0.113f,-2.322f,0f);
        GameObject.Find("buttonforshower").GetComponent<tk2dButton>().enabled=true;
        yield return new WaitForSeconds(1f);
        }
         if(count==3){

            
        Destroy(GameObject.Find("tomatoe (2)").GetComponent<Drag>());
        GameObject.Find("tomatoe (2)").transform.position=new Vector3(0.113f,-2.322f,0f);
        GameObject.Find("buttonforshower").GetComponent<tk2dButton>().enabled=true;
        yield return new WaitForSeconds(1f);
        }
    }
}
