using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a poem line by line: each line is a copy of the Text under this object, m_LineSpacing
/// below the one before, and turns from m_SourceColor to m_TargetColor in a second, one line after
/// the other. The poem then stays m_stayTime seconds and fades out in m_hideTime seconds.
/// </summary>
public class Poetry : MonoBehaviour
{
	private const float LineTime = 1f;

	public float m_LineSpacing = 40f;

	public float m_stayTime = 2f;

	public float m_hideTime = 1f;

	public Color m_SourceColor = new Color(1f, 1f, 1f, 0f);

	public Color m_TargetColor = Color.white;

	private readonly List<Text> m_Lines = new List<Text>();

	public void SetTexts(string texts)
	{
		StopAllCoroutines();
		Text template = GetComponentInChildren<Text>(true);
		if (template == null)
		{
			return;
		}
		foreach (Text line in m_Lines)
		{
			Destroy(line.gameObject);
		}
		m_Lines.Clear();
		template.gameObject.SetActive(false);
		string[] lines = (texts ?? string.Empty).Split('\n');
		for (int i = 0; i < lines.Length; i++)
		{
			Text line = Instantiate(template.gameObject, template.transform.parent).GetComponent<Text>();
			line.gameObject.SetActive(true);
			line.text = lines[i];
			line.color = m_SourceColor;
			line.rectTransform.anchoredPosition = template.rectTransform.anchoredPosition - new Vector2(0f, m_LineSpacing * i);
			m_Lines.Add(line);
		}
		StartCoroutine(Play());
	}

	private IEnumerator Play()
	{
		foreach (Text line in m_Lines)
		{
			yield return Fade(new[] { line }, m_SourceColor, m_TargetColor, LineTime);
		}
		yield return new WaitForSeconds(m_stayTime);
		yield return Fade(m_Lines, m_TargetColor, new Color(m_TargetColor.r, m_TargetColor.g, m_TargetColor.b, 0f), m_hideTime);
	}

	private static IEnumerator Fade(IList<Text> lines, Color from, Color to, float time)
	{
		for (float elapsed = 0f; ; elapsed += Time.deltaTime)
		{
			float t = time > 0f ? Mathf.Clamp01(elapsed / time) : 1f;
			foreach (Text line in lines)
			{
				line.color = Color.Lerp(from, to, t);
			}
			if (t >= 1f)
			{
				yield break;
			}
			yield return null;
		}
	}
}
