using UnityEngine;

/// <summary>
/// The ripple on the camera's picture: a drop falls at a random place every dropInterval seconds
/// and its wave spreads at waveSpeed, its height over time given by waveform. The refraction and
/// reflection values are what the picture's shader reads; nothing is drawn here.
/// </summary>
public class CameraWaveEffect : MonoBehaviour
{
    public AnimationCurve waveform = new AnimationCurve(new Keyframe(0f, 0.5f), new Keyframe(0.05f, 1f), new Keyframe(0.5f, 0f), new Keyframe(1f, 0.5f));
    public float refractionStrength = 0.5f;
    public Color reflectionColor = Color.gray;
    public float reflectionStrength = 0.7f;
    public float waveSpeed = 1.25f;
    public float dropInterval = 0.5f;

    class Droplet
    {
        public Vector2 position;
        public float time = 1000f;
    }

    readonly Droplet[] droplets = { new Droplet(), new Droplet(), new Droplet() };
    int nextDroplet;
    float timer;

    void Update()
    {
        if (dropInterval > 0f)
        {
            timer += Time.deltaTime;
            while (timer > dropInterval)
            {
                Emit();
                timer -= dropInterval;
            }
        }
        foreach (Droplet d in droplets)
        {
            d.time += Time.deltaTime * waveSpeed;
        }
    }

    void Emit()
    {
        Droplet d = droplets[nextDroplet++ % droplets.Length];
        d.position = new Vector2(Random.value, Random.value);
        d.time = 0f;
    }

    /// <summary>Calms the picture: every wave is dropped and the drop timer starts again.</summary>
    public void ReSet()
    {
        foreach (Droplet d in droplets)
        {
            d.time = 1000f;
        }
        nextDroplet = 0;
        timer = 0f;
    }
}
