/*
 * Plays a ten-step hit animation by moving the texture offset a tenth each frame, then destroys
 * itself.
 */
using System;
using UnityEngine;


[Serializable]
public class bulletHit : MonoBehaviour
{
	public int curFrame;

	public virtual void Update()
	{
		if (curFrame < 100)
		{
			curFrame += 10;
			renderer.material.mainTextureOffset = new Vector2(Mathf.Round(curFrame / 10) / 10f, 0f);
			return;
		}
		UnityEngine.Object.Destroy(gameObject);
		UnityEngine.Object.Destroy(this);
	}
}
