using UnityEngine;

[System.Serializable]
public class panel : MonoBehaviour
{
	public TextMesh bombas;
	public GameObject pausa;
	private byte pPulsado=0;
	private RaycastHit raycastHit;

	public void init(background mainInstance)
	{
		mainInstance.elPanel = this;
		setBombs(mainInstance.nBombs);
	}

	public void setBombs(int n)
	{
		bombas.text = n.ToString();
	}

	public void pausar(int p)
	{
		pausa.SetActive(p == 1);
	}

	public void Update()
	{
		// heroe.Update returns while paused, so the panel resumes the stage. Only a press that
		// begins while paused counts: the press that paused is already held here.
		if (Input.GetMouseButton(0)) {
			if (pPulsado==0 && background.gPaused==1 && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out raycastHit) && raycastHit.collider.name == "butPause")
			{
				background.gPaused = 0;
				pausar(0);
			}
			pPulsado = 1;
		} else pPulsado = 0;
	}
}
