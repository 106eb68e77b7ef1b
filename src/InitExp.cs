/*
 * On each left mouse press, spawns expPrefab 7 units along the ray from the main camera through
 * the cursor, with no rotation.
 */
#pragma warning disable 1591

using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class InitExp : MonoBehaviour
{
	public Transform expPrefab;

	public InitExp()
	{
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			Instantiate(expPrefab, ray.origin + ray.direction * 7f, Quaternion.identity);
		}
	}

	public virtual void Main()
	{
	}
}
