using System;
using System.IO;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class SceneTests : IDisposable
{
	readonly string dataPath = Application.dataPath;
	readonly string work = Path.Combine(Path.GetTempPath(), "scene-tests-" + Guid.NewGuid().ToString("N"));

	public SceneTests()
	{
		Directory.CreateDirectory(Path.Combine(work, "_Output"));
		Application.dataPath = work;
	}

	public void Dispose()
	{
		Application.dataPath = dataPath;
		Directory.Delete(work, true);
	}

	static AreaRandomGrids Grids(string fileName, float cellWidth)
	{
		AreaRandomGrids grids = new GameObject("grids").AddComponent<AreaRandomGrids>();
		grids.transform.position = new Vector3(10, 0, 20);
		grids.ZoneWidth = grids.ZoneHeight = 10;
		grids.CellWidth = cellWidth;
		grids.fileName = fileName;
		grids.OnDrawGizmos();
		return grids;
	}

	[Fact]
	public void SavedGridsImportAsTheSameCells()
	{
		// Cells saved by one tool and imported by another save the same again.
		string saved = Path.Combine(work, "_Output", "a.json");
		File.WriteAllText(saved, "{\"size\": 0.5, \"data\": [{\"lx\": 5.5, \"lz\": 16.0, \"y\": 1.25}, {\"lx\": 9.0, \"lz\": 21.5, \"y\": 0.0}]}");
		AreaRandomGrids first = Grids("b", 0.5f);
		first.ImportRandomAreaGrid(saved);
		first.Save();
		AreaRandomGrids second = Grids("c", 0.5f);
		second.ImportRandomAreaGrid(Path.Combine(work, "_Output", "b.json"));
		second.Save();

		string b = File.ReadAllText(Path.Combine(work, "_Output", "b.json"));
		Assert.Equal(b, File.ReadAllText(Path.Combine(work, "_Output", "c.json")));
		Assert.Contains("\"lx\" : 5.5", b);
		Assert.Contains("\"lz\" : 21.5", b);
	}
}
