/*
 * Falling pickup. init folds codes 2 and 5 into type 2 and codes 3 and 4 into type 3, each with
 * its own material and scale; other codes pass through with the prefab's look. Update drops it 2
 * units a frame until it is below -550.
 */
using UnityEngine;

[System.Serializable]
public class powerUp : MonoBehaviour
{
	public Material img2;
	public Material img3;
	private int type;
	/// <summary>
	/// Guards against a second trigger before the deferred Destroy removes the object.
	/// </summary>
	private byte taken=0;
	
	public void init(int t)
	{
		type = t;
		if (t==2 || t==5) 
		{
			type = 2;
			renderer.material = img2;
			Vector3 scale = transform.localScale;
			scale.x = 36;
			transform.localScale = scale;
			scale = transform.localScale;
			scale.z = 39;
			transform.localScale = scale;
		}
		else if (t==3 || t==4) 
		{
			renderer.material = img3;
			type = 3;
			Vector3 scale = transform.localScale;
			scale.x = 35;
			transform.localScale = scale;
			scale = transform.localScale;
			scale.z = 33;
			transform.localScale = scale;
		}
	}

	public void Update () {
		if (transform.position.y<-550)
		{
			Destroy (gameObject);
			// We also have to destroy the script component.
			Destroy(this); 
		}else{
			Vector3 pos = transform.position;
			pos.y = transform.position.y-2;
			transform.position = pos;
		}
	}
	
	public void OnTriggerEnter(Collider myTrigger)
	{
		if (myTrigger.gameObject.name == "heroC(Clone)" && taken == 0)
		{
			taken = 1;
			myTrigger.gameObject.GetComponent<heroe>().getPowerUp(type);
			Destroy (gameObject);
			// We also have to destroy the script component.
			Destroy(this);
		}
	}
}
