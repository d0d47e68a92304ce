using UnityEngine;

/// <summary>
/// Bobs its object up and down while enabled.
/// </summary>
public class ShipBobble : MonoBehaviour
{
	public float Height = 0.1f;
	public float Speed = 2f;
	Vector3 origin;

	void Start()
	{
		origin = transform.localPosition;
	}

	void Update()
	{
		transform.localPosition = origin + new Vector3(0, Mathf.Sin(Time.time * Speed) * Height, 0);
	}
}
