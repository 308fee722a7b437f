/*
 * While the space key is held, pushes this rigidbody every frame along the unit direction toward
 * target, so the push strength equals force at any distance.
 */
using UnityEngine;
  
[System.Serializable]
 
 public class PushTowardTarget : MonoBehaviour {
 public GameObject target ;

   public float force ;
 
 void Start () {
  
 }
  
 void Update () {
  
  if(Input.GetKey("space"))
  {
  Vector3 go ;
  
  go = target.transform.position - transform.position ;
  
  go = go.normalized ;
  
  rigidbody.AddForce(go*force);
  }
  
 } 
 
 
 }
