/*
 * Each frame copies shadowCaster's x and z onto this object and leaves its own y, so it follows
 * the caster sideways while keeping its height.
 */
using UnityEngine;
using System;

[System.Serializable]
public class ShadowFollow : MonoBehaviour {
	public GameObject shadowCaster;

	// Update is called once per frame
	public virtual void  Update (){
		var x = shadowCaster.transform.position.x ;
		
		Vector3 pos = transform.position; 
		pos.x = x;
		transform.position = pos;
		
		var z = shadowCaster.transform.position.z;
		
		Vector3 pos1 = transform.position; 
		pos1.z = z;
		transform.position = pos1;
	}
}
