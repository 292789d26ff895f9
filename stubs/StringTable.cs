// Stand-in: the program's hidden string table is not part of this source. Each id gives a
// placeholder built from the id alone ("xg:" + hex of bits 8-15 + "|" + hex of bits 0-7); no text
// is decoded.
public static class StringTable
{
    public static string xg(int id)
    {
        return "xg:" + ((id >> 8) & 0xFF).ToString("x2") + "|" + (id & 0xFF).ToString("x2");
    }
}
