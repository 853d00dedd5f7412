/*
 * Each frame places this object 30 units back from the target along the bearing from mainCamera to
 * the target, then turns it to face the target. Offsets and angles are kept in public fields.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollowClose : MonoBehaviour
{
    public Transform mainCamera;
    
    public double diffX;
    public double diffY;
    public double diffZ;
    
    public double angleH;
    public double angleV;
    
    public double distX;
    public double distY;
    public double distZ;

    public GUIText myGui;
    
    public Transform target;

    public void Update()
    {
        // Only target is checked; mainCamera must also be assigned.
        if (!target) return;
        
        diffX = target.position.x - mainCamera.transform.position.x; 
        diffY = target.position.y - mainCamera.transform.position.y;
        diffZ = target.position.z - mainCamera.transform.position.z;
        
        // Horizontal bearing from x and z differences, e.g. diffX 0, diffZ 10 gives 0, so the
        // whole 30 falls on z.
        angleH = Mathf.Atan2((float) diffX, (float) diffZ);
        distZ = Mathf.Cos((float) angleH) * 30;
        distX = Mathf.Sin((float) angleH) * 30;
        
        // The vertical angle pairs diffY with diffZ alone, not the horizontal distance.
        angleV = Mathf.Atan2((float) diffY, (float) diffZ);
        distY = Mathf.Sin((float) angleV) * 30;
        
        // Axes are written one at a time, ending at target minus the offsets.
        transform.position = new Vector3( (float)(target.position.x - distX), transform.position.y, transform.position.z);
        transform.position = new Vector3(transform.position.x, (float)(target.position.y - distY), transform.position.z);
        transform.position = new Vector3( transform.position.x, transform.position.y, (float)(target.position.z - distZ));

        transform.LookAt(target);
    }
}
