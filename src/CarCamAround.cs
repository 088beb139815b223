/*
 * Orbits the camera around the target each frame at a fixed 5-unit radius, easing its height
 * toward 1.25 and its position toward the orbit point, then aiming at the spot on y = 0 directly
 * below or above the target.
 */
using UnityEngine;
using System;

[Serializable]
public class CarCamAround : MonoBehaviour
{
    public Transform target;
    private float distance = 5.0f;
    private float heightDamping = 2.0f;
    private float rotationDamping = 3.0f;
    private Vector3 lastPos = Vector3.zero;
    private Vector3 currentVelocity = Vector3.zero;

    private float wantedRotationAngle;

    public float rot;

    public override void LateUpdate ()
    {
        if (!target) return;
 
        var moveDirection = (target.position -lastPos)/Time.deltaTime;
        moveDirection.y = 0;
         
        lastPos = target.position;
 
        rot += Time.deltaTime;
         
        // The angle starts at -45 degrees and falls 30 degrees per second, so after 3 seconds rot
        // is 3 and the angle is -135.
        wantedRotationAngle = -45-rot*30;
         
        float wantedHeight = 1.25f;
        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;
 
         
        currentRotationAngle = wantedRotationAngle;
         
        currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
         
        var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
        var position = target.position;
        position -= currentRotation * Vector3.forward * distance;
        position.y = currentHeight;
 
        // At 100 fps, 0.01 × 10 closes a tenth of the remaining gap each frame.
        transform.position = Vector3.Lerp(transform.position, position, Time.deltaTime * 10);
 
        var lookPoint = target.position;
        lookPoint.y = 0;
 
        transform.LookAt (lookPoint);
    }
    public override void Main() {}
}
