/*
 * Every frame, in edit mode too, publishes the level time at four rates (divided by 20, then times
 * 1, 2 and 3) as the global shader vector _CTime.
 */
using UnityEngine;
using System;

[ExecuteInEditMode]
public class RenderingGlobalData : MonoBehaviour {
    void Update()
    {
        double v = Time.timeSinceLevelLoad / 20d;
        double v2 = Time.timeSinceLevelLoad;
        double v3 = Time.timeSinceLevelLoad * 2;
        double v4 = Time.timeSinceLevelLoad * 3;
        // IEEERemainder wraps each value into -5000..5000, so 7000 seconds gives -3000.
        Vector4 val = new Vector4((float)Math.IEEERemainder(v, 10000), (float)Math.IEEERemainder(v2, 10000), (float)Math.IEEERemainder(v3, 10000), (float)Math.IEEERemainder(v4, 10000));
        
        Shader.SetGlobalVector("_CTime", val);
    }
}
