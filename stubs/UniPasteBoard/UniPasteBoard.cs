// Stands in for the UniPasteBoard clipboard plugin (a plain stand-in: the clipboard is held in
// memory, not the device's). Only the members the game calls.
public class UniPasteBoard
{
    private static string clipBoard = string.Empty;

    public static string GetClipBoardString()
    {
        return clipBoard;
    }

    public static void SetClipBoardString(string text)
    {
        clipBoard = text ?? string.Empty;
    }
}
