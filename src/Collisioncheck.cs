/*
 * When contact with a Bridge-tagged body ends, that body starts falling under physics.
 */
using UnityEngine;

public class Collisioncheck : MonoBehaviour {

    void Update(){}

    void OnCollisionExit(Collision col){
        if(col.gameObject.tag == "Bridge"){
            col.gameObject.rigidbody.useGravity = true;
            col.gameObject.rigidbody.isKinematic = false;
        }
    }
}
