/*
 * Moves its object 0.12 units along z every frame and calls Start on the Questions component of
 * scrip every half second.
 */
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
		position.z += 0.12f;
		transform.position = position;
		minuteur -= UnityEngine.Time.deltaTime;
		if (!(minuteur > 0f))
		{
			minuteur = 0.5f;
			((Questions)scrip.GetComponent(typeof(Questions))).Start();
		}
	}
}
