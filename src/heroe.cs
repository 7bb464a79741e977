/*
 * Drives the player's ship. init picks its material and stats from the ship type, sizes the ship
 * to its texture and spawns a shadow that Update keeps offset every frame. Update routes the first
 * frame of each mouse press to the pause and bomb buttons; otherwise it sets a target point that
 * the ship eases toward. It also fires every cannon whose countdown has run out. Power-ups, damage
 * and coins arrive through getPowerUp, hit and hitCoin. init must run before Update, because
 * Update uses the shadow and main instance it stores.
 */
using UnityEngine;

[System.Serializable]
public class heroe : MonoBehaviour
{
	public Material img1;
	public Material img2;
	public Material img3;
	public Material img4;
	public Material img5;
	public Material img6;
	public Material img7;
		
	private int j;

	public AudioClip wpn;	
	public AudioClip coinG;
	public AudioClip dieSnd;
	public AudioClip hurtSnd;
	public AudioClip powerUpSnd;

	private float speed = 11;
	private background mainClass;


	public Transform nShadow;
	public Transform nExplo;
	public Transform nBullet;
	public Transform newBullet;
	private Transform myShadow;
	private int shootingm=1;
	/// <summary>
	/// Per-cannon frame countdowns, sized for up to four cannons; a cannon fires on a frame when
	/// its entry is 0 or below.
	/// </summary>
	private int[] timeToShoot = new int[4];
	private int[] shootSpd=new int[]{10,10,10,10};
	private byte killed=0;
	public int magnet=550;
	
	/// <summary>
	/// Becomes 1 once the first frame of a press is handled, so buttons react once per press; it is
	/// cleared only when the mouse is released.
	/// </summary>
	private byte pPulsado=0;
	private Ray ray;
	private RaycastHit raycastHit;
	private float xToGo=0;
	private float yToGo=0;
	/// <summary>
	/// Collider name from the first frame of the current press; it stays set after release and
	/// still gates movement and shooting.
	/// </summary>
	private string oHitName;

	private int numCanons = 1;
	private int[] heroWeapons = new int[4];
	/// <summary>
	/// Frames left of halved cooldowns; power-ups add to it and Update decrements it once per
	/// frame.
	/// </summary>
	private int doubleSpd =0;
	
	public int coins =0;
	public int maxlife = 50;
	public int life = 50;

	public void Start()
	{
		transform.Rotate(new Vector3 (270,0,0), Space.World);
	}

	public void init(int tipe, background mainInstance)
	{
		switch (tipe)
		{
			case 1:
				renderer.material = img1;
				break;
			case 2:
				renderer.material = img2;
				break;
			case 3:
				renderer.material = img3;
				break;
			case 4:
				renderer.material = img4;
				break;
			case 5:
				renderer.material = img5;
				break;
			case 6:
				renderer.material = img6;
				break;
			case 7:
				renderer.material = img7;
				break;
		}	
		
		
		heroWeapons = PlayerPrefsX.GetIntArray("hWeapons",1, 4);
		// tipe is 1-based, so each data table is read at tipe-1.
		life = data.pArmor[tipe-1];
		maxlife = life;
		magnet = data.pCoin[tipe-1];
		numCanons = data.pSlots[tipe-1];
		
		
		for (j=0;j<numCanons;j++) 
		{
			// Weapon ids are 1-based; a weapon speed of 10 gives Round(7.0) = 7 frames between
			// shots.
			shootSpd[j] = (int)Mathf.Round(data.wepSpd[heroWeapons[j]-1]*0.7f);
			timeToShoot[j] = 0;
		}
		
		
		mainClass = mainInstance;
		Vector3 scale = transform.localScale;
		// Scale is set in texels, so a 64x48 texture gives x 64 and z 48.
		scale.x = renderer.material.mainTexture.width;
		transform.localScale = scale;
		scale = transform.localScale;
		scale.z = renderer.material.mainTexture.height;
		transform.localScale = scale;
		
		//ajustes visuales	
		Vector3 pos = transform.position;
		pos.x = 1;
		transform.position = pos;
		pos = transform.position;
		pos.y = 1;
		transform.position = pos;
		myShadow = (Transform)Instantiate(nShadow, new Vector3(transform.position.x + 30, transform.position.y - 30, 0.5f) , transform.rotation);
		// Adding 46 makes ship types 1–7 select shadow codes 47–53.
		myShadow.GetComponent<shadow>().init(tipe+46);
	}

	public void getPowerUp(int t)
	{
		AudioSource.PlayClipAtPoint (powerUpSnd, Camera.main.transform.position);
		switch (t)
		{
			case 1:
				mainClass.nBombs = mainClass.nBombs + 1;
				mainClass.elPanel.setBombs(mainClass.nBombs);
				break;
			case 2:
				// maxlife/3 is integer division before rounding: with maxlife 50 it heals 16, so
				// life 40 becomes 56 and is clamped to 50.
				life = (int)(life + Mathf.Round(maxlife/3));
				if (life>maxlife) life=maxlife;
				break;
			case 3:
				// Adds 300 frames of halved cooldown; repeated pickups stack.
				doubleSpd+=300;
				break;
		}
	}


	public void hit(int dmg)
	{
		if (life>0) 
		{
			life-=dmg;
			AudioSource.PlayClipAtPoint (hurtSnd, Camera.main.transform.position);
			if (life<=0)
			{
				life =0;
				kill();
				AudioSource.PlayClipAtPoint (dieSnd, Camera.main.transform.position);
				// Destroy is deferred to the end of the frame, so the transform can still be read
				// here after kill.
				Instantiate(nExplo, new Vector3(transform.position.x, transform.position.y, transform.position.z) , transform.rotation);
			}
		}
	}

	public void kill()
	{
		if (killed == 0)
		{
			// Set first, so a second hit or kill before removal does not call loseGame again.
			killed = 1;
			myShadow.GetComponent<shadow>().kill();
			Destroy (gameObject);
			// We also have to destroy the script component.
			Destroy(this); 
			
			mainClass.loseGame();
		}
	}

	public void hitCoin(int cant)
	{
		AudioSource.PlayClipAtPoint (coinG, Camera.main.transform.position);
		coins+=cant;
	}

	public void Update()
	{
		if (background.gPaused == 1) return;
		//mover
		if (Input.GetMouseButton(0)) {
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			if (Physics.Raycast(ray, out raycastHit)) 
			{ 
				// Only the first frame of a press can trigger a button.
				if (pPulsado==0) {
					oHitName = raycastHit.collider.name;
					//proceso los botones
					if (oHitName == "butPause" ||  oHitName == "butBomb" || oHitName == "panel(Clone)")
					{
						if (oHitName == "butPause")
						{
							if (background.gPaused==0)
							{
								background.gPaused = 1;
								mainClass.elPanel.pausar(1);
							}
							else
							{
								background.gPaused = 0;
								mainClass.elPanel.pausar(0);
							}
						} 
						else if (oHitName == "butBomb") mainClass.tiraBomba();
					}
					pPulsado = 1;
				}
				// Runs on every held frame, so dragging moves the target, unless the press started
				// on a button or the panel.
				if (oHitName != "butPause" &&  oHitName != "butBomb" && oHitName != "panel(Clone)")
				{
					xToGo = raycastHit.point.x;
					yToGo = raycastHit.point.y+100;
				}
			}			
		}  else pPulsado = 0;
		
		if (doubleSpd>0) doubleSpd--;
		
		//disparo
		if (Input.GetMouseButton(0) && oHitName != "butPause" && oHitName != "butBomb")
		{
			for (j=0;j<numCanons;j++) 
			{
				if (timeToShoot[j]<=0) {
					AudioSource.PlayClipAtPoint (wpn, Camera.main.transform.position);
					// Cannon x offsets and bullet rotations come from tables indexed by the cannon
					// count and the cannon slot.
					newBullet = (Transform)Instantiate(nBullet, new Vector3(transform.position.x+data.canonAdjustments[numCanons-1][j], transform.position.y + transform.localScale.z/2, transform.position.z) , transform.rotation);
					newBullet.GetComponent<bullet>().init(heroWeapons[j],data.canonRotations[numCanons-1][j],0,0);
					// Halving uses integer division, so a 7-frame cooldown becomes 3.
					if (doubleSpd>0) timeToShoot[j] = (int)Mathf.Round(shootSpd[j]/2);
					else timeToShoot[j] = shootSpd[j];
				}
				else timeToShoot[j] = timeToShoot[j] - 1;
			}
		} else {
			// Countdowns keep falling while not firing, so the first shot of a new press comes at
			// once.
			for (j=0;j<numCanons;j++) if (timeToShoot[j]>0) timeToShoot[j] = timeToShoot[j] - 1;
		}
		
		//moverse
		if (xToGo!=0)
		{
		
			// Each frame closes 1/speed of the remaining gap, which slows the ship near the
			// target: from x 0 toward 110 it moves 10. An xToGo of 0 counts as no target.
			float x  = transform.position.x-((transform.position.x-xToGo)/speed);
			Vector3 pos = transform.position;
			pos.x = x;
			transform.position = pos;
			float y  = transform.position.y-((transform.position.y-yToGo)/speed);
			pos = transform.position;
			pos.y = y;
			transform.position = pos;
		}
		//ajustar el shadow
		myShadow.position= new Vector3(transform.position.x + 30, transform.position.y - 30, 0.5f);
		myShadow.rotation= transform.rotation;
	}
}
