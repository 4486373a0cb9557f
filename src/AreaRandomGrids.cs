/*
 * Edit-mode tool that lays a grid of square cells over a rectangular zone centred on this object,
 * marks cells under the mouse with the left button and unmarks them with the right, and saves or
 * loads the marked cells as JSON. The gizmo pass sets the grid origin, cell step and counts. Cell
 * picking, saving and loading all read those values, so the gizmos must have drawn at least once
 * before any of them. Each marked cell keeps the height of the point that was hit.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using LitJson;

[ExecuteInEditMode]
public class AreaRandomGrids : MonoBehaviour {
    /// <summary>
    /// Side length of every square cell; both step fields and the saved size come from it.
    /// </summary>
    public float CellWidth = 1f;      //单元格的宽高

    /// <summary>
    /// Zone extent along world z; the zone is centred on this object's position.
    /// </summary>
    public float ZoneHeight;

    /// <summary>
    /// Zone extent along world x.
    /// </summary>
    public float ZoneWidth;

    private GameObject parentTrans;

    private GameObject tmpObj;

    public string fileName;


    /// <summary>
    /// Recomputed on each gizmo pass, so the starting 10 is replaced.
    /// </summary>
    private int CCount = 10; //一行有多少列

    private int RCount = 10; //一列有多少行

    /// <summary>
    /// World corner at the zone's lowest x and z, set by OnDrawGizmos; column and row indices count
    /// from here.
    /// </summary>
    private Vector3 startPoint;

    /// <summary>
    /// Both steps are copies of CellWidth set by OnDrawGizmos and stay zero until it runs.
    /// </summary>
    private float WidthDelta;

    private float HeightDelta;

    /// <summary>
    /// No two entries share a column and row, because every add checks Contains first.
    /// </summary>
    private List<GridData> selectedGridDataList = new List<GridData>();

    private Vector3 center;
    private bool needDraw = false;

    /// <summary>
    /// One marked cell: column index along x, row index along z, and the world height where it was
    /// picked.
    /// </summary>
    private struct GridData {
        public int c;
        public int r;

        public float y;

        /// <summary>
        /// Only column and row are compared, so a cell hit again at another height counts as the
        /// same entry and keeps its first height.
        /// </summary>
        public override bool Equals(object obj) {
            GridData temp = obj is GridData ? (GridData)obj : default(GridData);
            return this.c == temp.c && this.r == temp.r;
        }


    }


    public void OnDrawGizmos() {
        Gizmos.color = Color.white;
        Vector3 start = this.transform.position;
        Vector3 startPoint1 = start - new Vector3(ZoneWidth / 2, 0, ZoneHeight / 2);
        Gizmos.DrawWireCube(this.transform.position, new Vector3(ZoneWidth, 1, ZoneHeight));

        this.startPoint = startPoint1;

        // Truncating division counts whole cells only: width 25 with cell 2 gives 12 columns, with
        // lines at offsets 0 to 22.
        this.CCount = (int)(ZoneWidth / CellWidth);
        this.RCount = (int)(ZoneHeight / CellWidth);

        WidthDelta = CellWidth;
        HeightDelta = CellWidth;

        //绘制横线
        for (int i = 0; i < CCount; i++) {
            // Each line runs along +z at a column's lower x edge.
            Gizmos.DrawLine(startPoint1 + Vector3.right * WidthDelta * i, startPoint1 + Vector3.right * WidthDelta * i + Vector3.forward * ZoneHeight);
        }
        //绘制纵线
        for (int i = 0; i < RCount; i++) {
            // Each line runs along +x at a row's lower z edge.
            Gizmos.DrawLine(startPoint1 + Vector3.forward * HeightDelta * i, startPoint1 + Vector3.forward * HeightDelta * i + Vector3.right * ZoneWidth);
        }
        DrawSelectGrids();
        Gizmos.color = Color.cyan;
        // Cyan marks the origin; the blue sphere sits one cell along +z and the red one cell along
        // +x, showing the directions rows and columns grow.
        Gizmos.DrawSphere(startPoint1, 2.0f);

        Gizmos.color = Color.blue;
        Gizmos.DrawSphere(startPoint1 + new Vector3(0, 0, HeightDelta), 2.0f);

        Gizmos.color = Color.red;
        Gizmos.DrawSphere(startPoint1 + new Vector3(WidthDelta, 0, 0), 2.0f);

        Gizmos.color = Color.white;
    }
    private void CheckRaycast() {
        // Buttons are checked as held, not just pressed, so dragging marks every cell passed over;
        // any collider can be hit, and the point is not checked against the zone.
        if (Input.GetMouseButton(0)) {
            // Needs a camera tagged MainCamera, since Camera.main is null otherwise.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hitinfo;
            if (Physics.Raycast(ray, out hitinfo)) {
                GridData data = CalcGridByPoint(hitinfo.point);
                if (!this.selectedGridDataList.Contains(data)) {
                    this.selectedGridDataList.Add(data);
                }
            }
        } else if (Input.GetMouseButton(1)) {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hitinfo;
            if (Physics.Raycast(ray, out hitinfo)) {
                GridData data = CalcGridByPoint(hitinfo.point);
                if (this.selectedGridDataList.Contains(data)) {
                    this.selectedGridDataList.Remove(data);
                }
            }
        }
    }

    // Update is called once per frame
    void Update() {
        CheckRaycast();

    }

    /// <summary>
    /// Floors the offset from the origin by the cell step: origin x -50, cell 2, hit x -44.7 gives
    /// floor(2.65) = column 2. Points outside the zone yield negative or too-large indices, kept as
    /// is.
    /// </summary>
    private GridData CalcGridByPoint(Vector3 point) {
        int c = Mathf.FloorToInt((point.x - this.startPoint.x) / WidthDelta);
        int r = Mathf.FloorToInt((point.z - this.startPoint.z) / HeightDelta);
        return new GridData() {
            c = c,
            r = r,
            y = point.y
        };
    }

    private void DrawSelectGrids() {
        Gizmos.color = Color.yellow;
        foreach (GridData i in this.selectedGridDataList) {
            // Cells are drawn at their centres, 20 units above the origin's height.
            float xx = (i.c + 0.5f) * WidthDelta;
            float zz = (i.r + 0.5f) * HeightDelta;
            center = startPoint + new Vector3(xx, 20, zz);
            Gizmos.DrawCube(center, new Vector3(WidthDelta, 1, HeightDelta));
        }
        Gizmos.color = Color.white;
    }


    public void Save() {

        // Refuses any zone whose width and height differ; the file stores the cell size and
        // corners but no zone size.
        if (ZoneWidth != ZoneHeight) {
            Debug.LogError("bu shi zhengfangxing!!!!");
            return;
        }
        if (string.IsNullOrEmpty(this.fileName)) {
            Debug.LogError("AreaRandomGroids Save the fileName is null or empty !!! ");
            return;
        }
        // The _Output folder under the data path must already exist, because StreamWriter creates
        // files but not folders; an existing file is overwritten.
        string json_path = Application.dataPath + "/_Output/" + this.fileName + ".json";
        StreamWriter writer = new StreamWriter(json_path);
        JsonWriter fileWriter = new JsonWriter(writer);
        fileWriter.PrettyPrint = true;
        fileWriter.WriteObjectStart();
        //写入size
        fileWriter.WritePropertyName("size");
        fileWriter.Write((double)this.CellWidth);

        fileWriter.WritePropertyName("data");
        fileWriter.WriteArrayStart();
        foreach (GridData gg in this.selectedGridDataList) {
            // Each cell is stored as its world lowest corner: origin x -50, cell 2, column 3 gives
            // lx -44. The z step uses WidthDelta, which equals HeightDelta.
            float xx = this.startPoint.x + (this.WidthDelta * gg.c);
            float zz = this.startPoint.z + (this.WidthDelta * gg.r);
            float Y = gg.y;
            fileWriter.WriteObjectStart();
            {
                fileWriter.WritePropertyName("lx");
                fileWriter.Write(xx);
                fileWriter.WritePropertyName("lz");
                fileWriter.Write(zz);
                fileWriter.WritePropertyName("y");
                // Height is rounded to three decimals, e.g. 1.23456 becomes 1.235.
                fileWriter.Write(System.Math.Round(Y, 3));

            }
            fileWriter.WriteObjectEnd();
        }
        fileWriter.WriteArrayEnd();

        fileWriter.WriteObjectEnd();
        writer.Close();
    }


    /// <summary>
    /// Appends cells from a file written by Save to the current selection without clearing it;
    /// cells already marked are skipped.
    /// </summary>
    public void ImportRandomAreaGrid(string path) {
        if (string.IsNullOrEmpty(path)) {
            Debug.LogError("未选中任何文件");
            return;
        }
        if (!File.Exists(path)) {
            Debug.LogError("文件" + path + "不存在 ！！！");
            return;
        }
        // The extension test is case-sensitive, so a name ending in .JSON is rejected.
        if (!path.EndsWith(".json")) {
            Debug.LogError("选中的文件不是json格式的JSON文件 ！！！");
            return;
        }

        StreamReader reader = new StreamReader(path);
        string content = reader.ReadToEnd();
        JsonData jsonData = JsonMapper.ToObject(content);
        float size = float.Parse(jsonData["size"].ToString());
        JsonData data = jsonData["data"];
        for (int i = 0; i < data.Count; ++i) {
            // Save writes each cell's world corner, so it is turned back into column and row.
            int cc = Mathf.RoundToInt((float.Parse(data[i]["lx"].ToString()) - this.startPoint.x) / WidthDelta);
            int rr = Mathf.RoundToInt((float.Parse(data[i]["lz"].ToString()) - this.startPoint.z) / HeightDelta);
            float yy = float.Parse(data[i]["y"].ToString());
            GridData gd = new GridData();
            gd.r = rr;
            gd.c = cc;
            gd.y = yy;
            if (!this.selectedGridDataList.Contains(gd)) {
                this.selectedGridDataList.Add(gd);
            }
        }


    }
}
