/*
 * Empty component: Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class kkScene_1 : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
    
    }
    
}
