// Replaces the camera shake library: a component that swings its camera by a decaying random
// offset and turn, one swing after another, then puts the camera back and calls back.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CameraShake : MonoBehaviour
{
    /// <summary>The first shake component made; null once it is destroyed.</summary>
    public static CameraShake instance { get; private set; }

    class Shake
    {
        public int swingsLeft;
        public Vector3 amount, rotationAmount, direction, turn;
        public float distance, speed, decay, amplitude = 1f, phase;
        public bool scaledTime;
        public Action callback;
    }

    readonly List<Shake> shakes = new List<Shake>();
    Vector3 offset = Vector3.zero;
    Quaternion offsetTurn = Quaternion.identity;

    void Awake()
    {
        if (instance == null) instance = this;
    }

    void OnDestroy()
    {
        if (instance == this) instance = null;
    }

    /// <summary>
    /// Starts a shake of numberOfShakes swings. Each swing goes out along a random direction
    /// (shakeAmount scales each axis, distance the length, rotationAmount the turn in degrees)
    /// and back, at speed radians a second; after each swing the size shrinks by the share decay.
    /// uiShakeModifier scales the shake of UI, and no UI shakes here. With multiplyByTimeScale
    /// the shake runs in scaled time, else in real time. callback is called once when it ends.
    /// </summary>
    public void DoShake(int numberOfShakes, Vector3 shakeAmount, Vector3 rotationAmount, float distance, float speed, float decay,
        float uiShakeModifier, bool multiplyByTimeScale, Action callback)
    {
        var shake = new Shake
        {
            swingsLeft = numberOfShakes, amount = shakeAmount, rotationAmount = rotationAmount, distance = distance,
            speed = speed, decay = decay, scaledTime = multiplyByTimeScale, callback = callback
        };
        NewSwing(shake);
        shakes.Add(shake);
    }

    static void NewSwing(Shake shake)
    {
        shake.direction = Vector3.Scale(UnityEngine.Random.onUnitSphere, shake.amount) * shake.distance;
        shake.turn = Vector3.Scale(UnityEngine.Random.insideUnitSphere, shake.rotationAmount);
    }

    /// <summary>Takes last frame's offset off, so the other scripts see the camera where it stands.</summary>
    void Update() { TakeOffsetOff(); }

    void OnDisable() { TakeOffsetOff(); }

    void TakeOffsetOff()
    {
        transform.localPosition -= offset;
        transform.localRotation = transform.localRotation * Quaternion.Inverse(offsetTurn);
        offset = Vector3.zero;
        offsetTurn = Quaternion.identity;
    }

    /// <summary>Steps every shake and puts the sum of their offsets on the camera for this frame.</summary>
    void LateUpdate()
    {
        Vector3 turn = Vector3.zero;
        foreach (Shake shake in shakes.ToArray())
        {
            shake.phase += shake.speed * (shake.scaledTime ? Time.deltaTime : Time.unscaledDeltaTime);
            while (shake.phase >= Mathf.PI && shake.swingsLeft > 0)
            {
                shake.phase -= Mathf.PI;
                shake.swingsLeft--;
                shake.amplitude *= 1f - shake.decay;
                NewSwing(shake);
            }
            if (shake.swingsLeft <= 0)
            {
                shakes.Remove(shake);
                if (shake.callback != null) shake.callback();
                continue;
            }
            float swing = Mathf.Sin(shake.phase) * shake.amplitude;
            offset += shake.direction * swing;
            turn += shake.turn * swing;
        }
        offsetTurn = Quaternion.Euler(turn);
        transform.localPosition += offset;
        transform.localRotation = transform.localRotation * offsetTurn;
    }
}
