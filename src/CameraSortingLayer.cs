/*
 * On its first Update, puts every Renderer under its object into one of ten buckets by
 * bounding-box volume. It adds an AutoRendererLayer to each renderer, with a switch distance that
 * grows with the bucket. The static flag set through setEnabled pauses or resumes every
 * AutoRendererLayer at once.
 */
using UnityEngine;
using System.Collections.Generic;

public class CameraSortingLayer:MonoBehaviour 
{
	public GameObject rootObj;
    private static bool sortingEnable  = true;
   	// Use this for initialization
	void Start () 
    {

   	}
   	
   	// Update is called once per frame
   	void Update () 
    {
        // Runs only once, because map is no longer null afterwards; renderers added later get no
        // AutoRendererLayer.
        if (map== null)
        {
            rootObj = gameObject;
            map = new List<Renderer>[10];
            for (int i = 0; i < 10; i++)
            {
                map[i] = new List<Renderer>();
            }
            Renderer[] rs = rootObj.GetComponentsInChildren<Renderer>();
            for (int i = 0; i < rs.Length; i++)
            {
                float value = getSortValue(rs[i]);
                // The bucket is volume divided by 20, capped at 9. A 3x2x4 box (24) lands in
                // bucket 1 with distance 50, and any volume of 180 or more lands in bucket 9 with
                // 270.
                int sI = (int)(value / hh);
                if (sI > 9)
                {
                    sI = 9;
                }
                map[sI].Add(rs[i]);
                AutoRendererLayer tran = rs[i].gameObject.AddComponent<AutoRendererLayer>();
                tran.distance = disAry[sI];
                // Objects tagged Ground get 1000, so they move to Visible only when more than 1000
                // units away.
                if (tran.tag == "Ground")
                {
                    tran.distance = 1000;
                }
               
            }
        }
   	}
    float getSortValue(Renderer renderer)
    {
        Bounds bounds = renderer.bounds;
        Vector3 vv = bounds.max -bounds.min;
        // Each extent is raised to at least 1 so thin objects do not get zero volume; a 10x0x10
        // plane counts as 100.
        vv.x = vv.x > 1 ? vv.x : 1;
        vv.y = vv.y > 1 ? vv.y : 1;
        vv.z = vv.z > 1 ? vv.z : 1;
        return vv.x * vv.z * vv.y ;
    }
    int hh = 20;
    int[] disAry = new int[] {30,50,70,90,120,150,180,210,240,270};
    private List<Renderer> [] map;
   
    public static void setEnabled(bool enable)
    {
        sortingEnable = enable;
    }

    public static bool getSortingEnabled()
    {
        return sortingEnable;
    }
}
