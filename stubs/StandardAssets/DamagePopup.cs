// Stand-in for the outside DamagePopup script: shows its damage as a label at its screen point for a short life, then is gone.
using System;
using UnityEngine;

[Serializable]
public class DamagePopup : MonoBehaviour
{
	public int damage;
	public float life = 1f;

	public virtual void Update()
	{
		life -= Time.deltaTime;
		if (life <= 0f)
		{
			Destroy(gameObject);
		}
	}

	public virtual void OnGUI()
	{
		Vector3 point = Camera.main.WorldToScreenPoint(transform.position);
		GUI.Label(new Rect(point.x, Screen.height - point.y, 100, 30), damage.ToString());
	}
}
