/*
 * Tracks whether a car tagged Player occupies this trigger zone, and remembers the car that
 * entered most recently.
 */
using UnityEngine;

public class CraneUnloadManager : MonoBehaviour {
    GameObject currentCar;
    public bool isEmpty=true;

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.parent.parent.tag=="Player"){
        isEmpty=false;
        currentCar=other.transform.parent.parent.gameObject;
        Debug.Log("asdf");
       }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.transform.parent.parent.tag=="Player"){
        // currentCar is not cleared here, so GetCurrentCar still returns the last car after it
        // leaves.
        isEmpty=true;
        }
    }
    public bool isStandEmpty(){
    return isEmpty;
    }
    public GameObject GetCurrentCar(){
    return currentCar;
    }
}
