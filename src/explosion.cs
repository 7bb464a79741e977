using UnityEngine;

[System.Serializable]
public class explosion : MonoBehaviour
{
	public int curFrame;

	public void Update()
	{
		if (curFrame<100) {
			curFrame += 10;
			// curFrame/20 is integer division, so the offset steps 0, 0.2, 0.4, 0.6, 0.8, 1 as
			// curFrame goes 10 to 100, changing every two frames.
			renderer.material.mainTextureOffset = new Vector2(Mathf.Round(curFrame/20)/5, 0);
		} else {
			Destroy (gameObject);
			// We also have to destroy the script component.
			Destroy(this); 
		}
	}
}
