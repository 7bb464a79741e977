/*
 * Drives a dropped coin: it bursts out in a random direction, slows to a stop, drifts down, and
 * flies to the hero when close or once the game ends with the hero alive. init must supply the
 * background before the first Update, which reads it every frame. Touching the hero passes the
 * coin's value to hitCoin.
 */
using System;
using UnityEngine;


[Serializable]
public class coin : MonoBehaviour
{
	private float speed;

	private float myAngle;

	private int cValue;

	private background mainClass;

	public coin()
	{
		speed = 30;
		cValue = 1;
	}

	public virtual void Start()
	{
		speed = UnityEngine.Random.Range(3f, 15f);
		myAngle = UnityEngine.Random.Range(-180f, 180f);
		transform.Rotate(new Vector3(0f, 0f, myAngle), Space.World);
	}

	public virtual void init(background mainInstance, int cv)
	{
		mainClass = mainInstance;
		cValue = cv;
	}

	public virtual void Update()
	{
		if (background.gPaused == 1)
		{
			return;
		}
		if (speed > 0f)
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
			// Speed falls 0.5 per frame and snaps to 0 once at or below 1: from 3.2 the steps are
			// 3.2, 2.7, 2.2, 1.7, 1.2 and 0.7, then the coin stops.
			if (speed > 1f)
			{
				speed -= 0.5f;
			}
			else
			{
				speed = 0;
			}
			// Reaching x = ±310 pins the coin there and stops it.
			if (transform.position.x > 310f)
			{
				Vector3 position = transform.position;
				position.x = 310;
				transform.position = position;
				speed = 0;
			}
			else if (transform.position.x < -310f)
			{
				Vector3 position = transform.position;
				position.x = -310;
				transform.position = position;
				speed = 0;
			}
		}
		if (mainClass.gameEnd == 0)
		{
			if (Mathf.Abs(transform.position.x - mainClass.myHero.transform.position.x) <= mainClass.myHero.magnet && Mathf.Abs(transform.position.y - mainClass.myHero.transform.position.y) <= mainClass.myHero.magnet)
			{
				// The +90 maps the atan2 heading onto the move step, where 0 is straight down. A
				// hero above gives 180, one to the right gives 90, and one to the left gives 270,
				// which wraps to -90 so the ≤180 branch moves the coin left. Speed is reset to 10
				// on each frame in range, so the coin keeps chasing.
				myAngle = Mathf.Round(Mathf.Atan2(mainClass.myHero.transform.position.y - transform.position.y, mainClass.myHero.transform.position.x - transform.position.x) * 180f / Mathf.PI) + 90f;
				if (myAngle > 180f)
				{
					myAngle -= 360f;
				}
				speed = 10;
			}
		}
		else if (mainClass.heroDead == 0)
		{
			myAngle = Mathf.Round(Mathf.Atan2(mainClass.myHero.transform.position.y - transform.position.y, mainClass.myHero.transform.position.x - transform.position.x) * 180f / Mathf.PI) + 90f;
			if (myAngle > 180f)
			{
				myAngle -= 360f;
			}
			speed = 10;
		}
		if (transform.position.y < -550f)
		{
			UnityEngine.Object.Destroy(gameObject);
			UnityEngine.Object.Destroy(this);
			return;
		}
		transform.position = new Vector3(transform.position.x, transform.position.y - 2f, transform.position.z);
	}

	public virtual void OnTriggerEnter(Collider myTrigger)
	{
		if (myTrigger.gameObject.name == "heroC(Clone)")
		{
			((heroe)myTrigger.gameObject.GetComponent(typeof(heroe))).hitCoin(cValue);
			UnityEngine.Object.Destroy(gameObject);
			UnityEngine.Object.Destroy(this);
		}
	}
}
