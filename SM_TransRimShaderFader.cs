/*
 * Lowers the material's _AllPower value linearly from startStr each frame, with no clamp below
 * zero.
 */
using System;
using UnityEngine;

[Serializable]
public class SM_TransRimShaderFader : MonoBehaviour
{
    public float startStr;
    public float speed;
    float timeGoes;
    float currStr;

    public SM_TransRimShaderFader()
    {
        startStr = 2;
        speed = 3;
    }

    public void Update()
    {
        // With the defaults 2 and 3 the strength drops by 6 per second, reaching zero after a
        // third of a second.
        timeGoes += Time.deltaTime * speed * startStr;
        currStr = startStr - timeGoes;
        renderer.material.SetFloat("_AllPower", currStr);
    }
}
