/*
 * Spins the object each frame at the per-axis speeds in degrees per second, 90 around X by
 * default.
 */
using System;
using UnityEngine;

[Serializable]
public class SM_rotateThis : MonoBehaviour
{
    public float rotationSpeedX;
    public float rotationSpeedY;
    public float rotationSpeedZ;
    Vector3 rotationVector;

    public SM_rotateThis()
    {
        rotationSpeedX = 90;
        rotationVector = new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ);
    }

    public void Update()
    {
        // The vector is rebuilt from the fields every frame, so speed changes made while running
        // take effect at once.
        transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime);
    }
}
