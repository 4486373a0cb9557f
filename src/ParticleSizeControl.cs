using UnityEngine;

/// <summary>
/// Particles do not take the scale of the transforms they hang on: this sets the start size of
/// each particle system of the effect to its own size times a proportion.
/// </summary>
public class ParticleSizeControl : MonoBehaviour
{
	ParticleSystem[] systems;
	float[] sizes;

	void Awake()
	{
		systems = GetComponentsInChildren<ParticleSystem>(true);
		sizes = new float[systems.Length];
		for (int i = 0; i < systems.Length; i++)
		{
			sizes[i] = systems[i].startSize;
		}
	}

	/// <summary>
	/// Fits the particles to the scale the effect has in the scene.
	/// </summary>
	public void FitSize()
	{
		FitByProportion(transform.lossyScale.x);
	}

	public void SetSpriteSize(float size)
	{
		transform.localScale = Vector3.one * size;
		FitSize();
	}

	public void FitByProportion(float proportion)
	{
		for (int i = 0; i < systems.Length; i++)
		{
			systems[i].startSize = sizes[i] * proportion;
		}
	}
}
