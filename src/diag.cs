using UnityEngine;

[System.Serializable]
public class diag : MonoBehaviour
{
	// A press already held when the dialog appears does not count.
	private byte pPulsado=1;
	private RaycastHit raycastHit;

	public void Update()
	{
		// A new press on the win or lose dialog leaves the stage. A won stage banks its coins
		// first; loseGame banked them when the hero died.
		if (Input.GetMouseButton(0)) {
			if (pPulsado==0 && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out raycastHit) && raycastHit.collider.gameObject == gameObject)
			{
				if (background.Instance.heroDead == 0) background.Instance.updateMoney();
				background.Instance.kill();
			}
			pPulsado = 1;
		} else pPulsado = 0;
	}
}
