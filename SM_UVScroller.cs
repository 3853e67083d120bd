/*
 * Scrolls one material slot's main texture by accumulating separate X and Y offsets at speedX and
 * speedY units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class SM_UVScroller : MonoBehaviour
{
    public int targetMaterialSlot;
    public float speedY;
    public float speedX;
    float timeWentX;
    float timeWentY;

    public SM_UVScroller()
    {
        speedY = 0.5f;
    }

	public void Start()
	{
	}

    public void Update()
    {
        timeWentY += Time.deltaTime * speedY;
        timeWentX += Time.deltaTime * speedX;
        // targetMaterialSlot must be a valid index into renderer.materials.
        renderer.materials[targetMaterialSlot].SetTextureOffset("_MainTex", new Vector2(timeWentX, timeWentY));
    }
}
