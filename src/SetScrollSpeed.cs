/*
 * Adds speed per second to a timer, or subtracts it when flipDirection is set, and writes the
 * total to the material's _EnvTimer each frame.
 */
using UnityEngine;
using System;

[Serializable]
public class SetScrollSpeed : MonoBehaviour
{

    public bool flipDirection;
    public float speed;

    private float timer;

    // Update is called once per frame
    public override void Update ()
    {
        timer += Time.deltaTime * (flipDirection ? -speed : speed);

        GetComponent<Renderer>().material.SetFloat ("_EnvTimer", timer);
    }
    public override void Main() {}
}
