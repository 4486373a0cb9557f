// Stands in for the UniPasteBoard plug-in (the device clipboard): the clipboard is kept in memory,
// so a string set is the string read back.
public class UniPasteBoard
{
    static string clipboard = "";

    public static string GetClipBoardString()
    {
        return clipboard;
    }

    public static void SetClipBoardString(string text)
    {
        clipboard = text ?? "";
    }
}
