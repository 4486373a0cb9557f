/*
 * ModifyMesh runs whenever the UI rebuilds the graphic's mesh. It reads every vertex once to find
 * the lowest and highest y, then writes each vertex back with its colour mixed from the gradient.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Colours a UI graphic from BottomColor at its lowest vertex to TopColor at its highest, laid
/// over the vertex colours as ColorMode says.
/// </summary>
public class SimpleGradient : BaseMeshEffect
{
	public enum ColorBlendMode
	{
		Overwrite,
		Additive,
		Multiply
	}

	public Color TopColor = Color.white;

	public Color BottomColor = Color.black;

	public ColorBlendMode ColorMode = ColorBlendMode.Overwrite;

	public override void ModifyMesh(VertexHelper vh)
	{
		if (!IsActive() || vh.currentVertCount == 0)
		{
			return;
		}
		List<UIVertex> verts = new List<UIVertex>();
		UIVertex vertex = new UIVertex();
		float bottom = float.MaxValue;
		float top = float.MinValue;
		for (int i = 0; i < vh.currentVertCount; i++)
		{
			vh.PopulateUIVertex(ref vertex, i);
			verts.Add(vertex);
			bottom = Mathf.Min(bottom, vertex.position.y);
			top = Mathf.Max(top, vertex.position.y);
		}
		float height = top - bottom;
		for (int i = 0; i < verts.Count; i++)
		{
			vertex = verts[i];
			// The blend factor runs from 0 at the bottom to 1 at the top: with bottom -10 and top
			// 30, a vertex at y 10 gets 20/40 = 0.5, halfway between the colours. A flat mesh with
			// height 0 takes TopColor everywhere.
			Color gradient = Color.Lerp(BottomColor, TopColor, height > 0f ? (vertex.position.y - bottom) / height : 1f);
			Color color = vertex.color;
			switch (ColorMode)
			{
				case ColorBlendMode.Additive:
					// Color + and * work per channel, alpha included, and nothing here clamps the
					// result.
					color += gradient;
					break;
				case ColorBlendMode.Multiply:
					color *= gradient;
					break;
				default:
					color = gradient;
					break;
			}
			vertex.color = color;
			vh.SetUIVertex(vertex, i);
		}
	}
}
