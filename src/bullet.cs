/*
 * Moves one projectile, fired by the player or by an enemy, and deals its damage on contact. init
 * must run first: it reads the data tables for a 1-based weapon type and sets the heading,
 * material and tag. Update then steps the bullet each unpaused frame, and OnTriggerEnter damages
 * what it touches and spawns nHit.
 */
using System;
using UnityEngine;


[Serializable]
public class bullet : MonoBehaviour
{
	public Material imgBall1;
	public Material imgBall2;
	public Material imgBall3;
	public Material imgBigB1;
	public Material imgBigB2;
	public Material imgBomb;
	public Material imgBullet;
	public Material imgBullet1;
	public Material imgBullet2;
	public Material imgBullet3;
	public Material imgGrenade;
	public Material imgLaser1;
	public Material imgLaser2;
	public Material imgRayo;
	public Material imgRocket;
	public Material imgTri1;
	public Material imgTri2;
	public Material imgWave;
	public Transform nHit;

	private Material[] bulImgs;

	private float speed = 10f;

	private float myAngle;

	private int type;

	private int dmg;

	private int acc;

	private byte eneBullet;

	private int effect;

	public virtual void Start()
	{
	}

	public virtual void init(int tip, float ang, byte ene, int bdmg)
	{
		// The array is indexed by type - 1, so its 22 entries follow weapon-type order, and some
		// materials repeat.
		bulImgs = new Material[] { imgBullet1, imgLaser1, imgBall1, imgBigB2, imgTri2, imgBall2, imgBullet2, imgTri1, imgRocket, imgLaser2, imgBigB1, imgRocket, imgBomb, imgBall3, imgBigB1, imgWave, imgBall1, imgRayo, imgBigB2, imgLaser1, imgRayo, imgBullet3 };
		myAngle = ang;
		type = tip;
		dmg = data.wepDmg[type - 1];
		speed = data.bulSpd[type - 1];
		acc = data.wepAcc[type - 1];
		// (50 - acc) / 2 is integer division before rounding, so acc 40 gives spread 5 and acc 41
		// gives 4; the heading then shifts by a whole number in [-spread, spread].
		float spread = Mathf.Round((50 - acc) / 2);
		myAngle = myAngle + (spread - Mathf.Round(UnityEngine.Random.Range(0f, spread * 2f)));
		// The move step in Update turns an angle above 180 the other way, so the angle is kept
		// within (-180, 180]: an aimed shot comes at up to 270.
		if (myAngle > 180f)
		{
			myAngle -= 360f;
		}
		// effect is passed on to enemy.hit: type 4 gives 1, type 8 gives 2, and any other type
		// leaves it at 0.
		if (tip == 4)
		{
			effect = 1;
		}
		else if (tip == 8)
		{
			effect = 2;
		}
		// Enemy bullets take their damage from bdmg instead of the table, a fixed speed of 5 and
		// the imgBall2 look, and they return before the player-bullet damage cut.
		if (ene == 1)
		{
			dmg = bdmg;
			transform.Rotate(new Vector3(90f, 180f, 0f));
			transform.Rotate(new Vector3(0f, 0f, myAngle), Space.World);
			eneBullet = 1;
			gameObject.tag = "EnemyBullet";
			renderer.material = imgBall2;
			transform.localScale = new Vector3(renderer.material.mainTexture.width, transform.localScale.y, renderer.material.mainTexture.height);
			speed = 5f;
			return;
		}
		// Player bullets deal 70% of the table damage, rounded up: 10 becomes 7 and 11 becomes 8.
		dmg = (int)Mathf.Ceil(dmg * 0.7f);
		renderer.material = bulImgs[type - 1];
		transform.Rotate(new Vector3(0f, 0f, myAngle), Space.World);
		transform.localScale = new Vector3(renderer.material.mainTexture.width, transform.localScale.y, renderer.material.mainTexture.height);
	}

	public virtual void Update()
	{
		if (background.gPaused == 1)
		{
			return;
		}
		// Steps are per frame and not scaled by time. Here angle 0 moves straight down; the player
		// branch flips the signs, so 0 moves straight up.
		if (eneBullet == 1)
		{
			if (myAngle <= 180f)
			{
				Vector3 position = transform.position;
				position.x += speed * Mathf.Sin(Mathf.Deg2Rad * myAngle);
				position.y -= speed * Mathf.Cos(Mathf.Deg2Rad * myAngle);
				transform.position = position;
			}
			else
			{
				Vector3 position = transform.position;
				position.x -= speed * Mathf.Sin(Mathf.Deg2Rad * myAngle);
				position.y += speed * Mathf.Cos(Mathf.Deg2Rad * myAngle);
				transform.position = position;
			}
			// Enemy bullets are removed outside a box on both axes, while player bullets are
			// removed only past the top edge.
			if (transform.position.y > 600f || transform.position.y < -550f || transform.position.x < -500f || transform.position.x > 500f)
			{
				UnityEngine.Object.Destroy(gameObject);
				UnityEngine.Object.Destroy(this);
			}
		}
		else
		{
			if (myAngle > 180f)
			{
				Vector3 position = transform.position;
				position.x += speed * Mathf.Sin(Mathf.Deg2Rad * myAngle);
				position.y -= speed * Mathf.Cos(Mathf.Deg2Rad * myAngle);
				transform.position = position;
			}
			else
			{
				Vector3 position = transform.position;
				position.x -= speed * Mathf.Sin(Mathf.Deg2Rad * myAngle);
				position.y += speed * Mathf.Cos(Mathf.Deg2Rad * myAngle);
				transform.position = position;
			}
			if (transform.position.y > 600f)
			{
				UnityEngine.Object.Destroy(gameObject);
				UnityEngine.Object.Destroy(this);
			}
		}
	}

	public virtual void kill()
	{
		UnityEngine.Object.Destroy(gameObject);
		UnityEngine.Object.Destroy(this);
	}

	public virtual void OnTriggerEnter(Collider myTrigger)
	{
		// Targets are matched by the names Unity gives cloned prefabs. A player bullet passes
		// effect on, while an enemy bullet passes only its damage.
		if (eneBullet == 0 && myTrigger.gameObject.name == "enemyC(Clone)")
		{
			((enemy)myTrigger.gameObject.GetComponent(typeof(enemy))).hit(dmg, effect);
			UnityEngine.Object.Instantiate(nHit, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
			UnityEngine.Object.Destroy(this);
		}
		else if (eneBullet == 1 && myTrigger.gameObject.name == "heroC(Clone)")
		{
			((heroe)myTrigger.gameObject.GetComponent(typeof(heroe))).hit(dmg);
			UnityEngine.Object.Instantiate(nHit, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
			UnityEngine.Object.Destroy(this);
		}
	}
}
