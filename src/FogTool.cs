/*
 * Turns on linear scene fog with a color parsed by CommonPalette. If end is zero or less than
 * start, the call returns before any fog setting is changed.
 */
using UnityEngine;
using TalnoRa;
public class FogTool
{
    public static void set(string color, float start, float end)
    {
        Color c = CommonPalette.StringToColor(color);
        if (end == 0 || end < start)
            return;
        RenderSettings.fogColor = c;
        RenderSettings.fogMode = FogMode.Linear;
        RenderSettings.fog = true;
        if (RenderSettings.fog)
        {
            RenderSettings.fogStartDistance = start;
            RenderSettings.fogEndDistance = end;
        }
    }
}
