using System;
using UnityEngine;

[Serializable]
public class tempr : MonoBehaviour
{
	public float minuteur = 0.5f;

	public GameObject scrip;

	public void Start()
	{
	}

	public void Update()
	{
		Vector3 position = transform.position;
		float z;
		position.z = (z = position.z + 0.12f);
		Vector3 position2;
		transform.position = (position2 = position);
		minuteur -= UnityEngine.Time.deltaTime;
		if (!(minuteur > 0f))
		{
			minuteur = 0.5f;
			((Questions)scrip.GetComponent(typeof(Questions))).Start();
		}
	}
}
